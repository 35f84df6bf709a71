using System;

namespace lmEQ
{
    /// <summary>
    /// The index ranges of the EQ tables. A max...Index is the highest index a control may take;
    /// maxFilterFreqIndex is the length of filter_freqs, so a shifted low-pass index that reaches
    /// it reads "Off".
    /// </summary>
    public class lmEQBaseData
    {
        public const short maxGainIndex = 60;
        public const short defaultGainIndex = 30;
        public const short maxFreqIndex = 362;
        public const short maxFilterFreqIndex = 363;
        public const short maxQValueIndex = 32;
        public const short defaultQValueIndex = 6;
        public const short maxSValueIndex = 23;
        public const short defaultSValueIndex = 7;
        public const short maxFilterQIndex = 23;
        public const short defaultFilterQIndex = 4;
    }

    /// <summary>
    /// The device's EQ tables (one instance for the run) and the lookups from a physical value to
    /// the nearest table index.
    /// </summary>
    public class lmEQData : lmEQBaseData
    {
        private static lmEQData instance;

        /// <summary>
        /// Gains in dB: -15 to +15 in 0.5 dB steps; index 30 is 0 dB.
        /// </summary>
        public static readonly float[] gains = MakeGains();

        /// <summary>
        /// 363 frequencies from 20 Hz to 20 kHz, evenly spaced on a log scale and rounded to three
        /// significant digits. Bands and filter points share this table.
        /// </summary>
        public static readonly float[] filter_freqs = MakeFreqs();

        /// <summary>
        /// The band frequencies (the same table as filter_freqs).
        /// </summary>
        public static readonly float[] freqs = filter_freqs;

        /// <summary>
        /// Q of a Peaking band.
        /// </summary>
        public static readonly float[] q_values =
        {
            0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f, 1.1f, 1.2f, 1.4f, 1.6f, 1.8f, 2.0f, 2.2f, 2.5f, 2.8f,
            3.2f, 3.6f, 4.0f, 4.5f, 5.0f, 5.6f, 6.3f, 7.1f, 8.0f, 9.0f, 10f, 11f, 12.5f, 14f, 16f, 18f, 20f,
        };

        /// <summary>
        /// S (slope) of a shelf band: 0.3 to 2.6 in steps of 0.1.
        /// </summary>
        public static readonly float[] s_values = MakeSteps(0.3f, 0.1f, maxSValueIndex + 1);

        /// <summary>
        /// Q of the output high-pass and low-pass filters (shown through EQS2String, so the same
        /// values as s_values).
        /// </summary>
        public static readonly float[] filter_qs = s_values;

        public static lmEQData GetInstance()
        {
            if (instance == null)
            {
                instance = new lmEQData();
            }
            return instance;
        }

        public static short CalcGainIndex(float dB)
        {
            return Nearest(gains, dB);
        }

        public static short CalcFreqIndex(float hz)
        {
            return Nearest(freqs, hz);
        }

        public static short CalcQIndex(float q)
        {
            return Nearest(q_values, q);
        }

        public static short CalcSIndex(float s)
        {
            return Nearest(s_values, s);
        }

        public static short CalcFilterFreqIndex(float hz)
        {
            return Nearest(filter_freqs, hz);
        }

        public static short CalcFilterQIndex(float q)
        {
            return Nearest(filter_qs, q);
        }

        /// <summary>
        /// Holds an index to 0..length-1.
        /// </summary>
        internal static int Clamp(int index, int length)
        {
            if (index < 0)
            {
                return 0;
            }
            return index >= length ? length - 1 : index;
        }

        /// <summary>
        /// The index of the entry closest to value; on a tie the lower index.
        /// </summary>
        private static short Nearest(float[] table, float value)
        {
            int best = 0;
            float bestDiff = Math.Abs(table[0] - value);
            for (int i = 1; i < table.Length; i++)
            {
                float diff = Math.Abs(table[i] - value);
                if (diff < bestDiff)
                {
                    best = i;
                    bestDiff = diff;
                }
            }
            return (short)best;
        }

        private static float[] MakeGains()
        {
            return MakeSteps(-15f, 0.5f, maxGainIndex + 1);
        }

        private static float[] MakeSteps(float first, float step, int count)
        {
            float[] values = new float[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = (float)Math.Round(first + step * i, 2);
            }
            return values;
        }

        private static float[] MakeFreqs()
        {
            float[] values = new float[maxFilterFreqIndex];
            for (int i = 0; i < values.Length; i++)
            {
                double f = 20.0 * Math.Pow(1000.0, (double)i / (values.Length - 1));
                double scale = Math.Pow(10, Math.Floor(Math.Log10(f)) - 2);
                values[i] = (float)(Math.Round(f / scale) * scale);
            }
            return values;
        }
    }
}
