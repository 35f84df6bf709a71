using System;
using System.Text;
using lmEQ;

namespace lmUtility
{
    /// <summary>
    /// Shared helpers: byte and value helpers, the formatters of the EQ values, and the tables of
    /// the dynamic EQ sliders.
    /// </summary>
    public static class lmUtility
    {
        /// <summary>
        /// Dynamic range in dB: 0 to 11.5 in 0.5 dB steps, then 12 to 24 in 1 dB steps.
        /// </summary>
        public static float[] lmDRValues = MakeDRValues();

        /// <summary>
        /// Release times in ms.
        /// </summary>
        public static int[] lmRTValues = { 0, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000 };

        public static string ByteToHexStr(byte[] data)
        {
            if (data == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public static bool BinaryIsEqual(byte[] a, byte[] b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Holds value to min..max.
        /// </summary>
        public static short ConstrainValue(short value, short min, short max)
        {
            if (value < min)
            {
                return min;
            }
            return value > max ? max : value;
        }

        /// <summary>
        /// A band frequency as a plain number, with "k" for a kilohertz value ("80", "1.23k").
        /// </summary>
        public static string EQFreq2String(short index)
        {
            float f = lmEQData.freqs[lmEQData.Clamp(index, lmEQData.freqs.Length)];
            return f < 1000 ? f.ToString("0.#") : (f / 1000).ToString("0.##") + "k";
        }

        public static string EQGain2String(short index)
        {
            return lmEQData.gains[lmEQData.Clamp(index, lmEQData.gains.Length)].ToString("0.0");
        }

        public static string EQQ2String(short index)
        {
            return lmEQData.q_values[lmEQData.Clamp(index, lmEQData.q_values.Length)].ToString("0.0");
        }

        public static string EQS2String(short index)
        {
            return lmEQData.s_values[lmEQData.Clamp(index, lmEQData.s_values.Length)].ToString("0.0");
        }

        /// <summary>
        /// A frequency with its unit: "80 Hz", "20.4 Hz", "1.23 kHz".
        /// </summary>
        public static string lmFreq2String(float freq)
        {
            return freq < 1000 ? freq.ToString("0.#") + " Hz" : (freq / 1000).ToString("0.##") + " kHz";
        }

        private static float[] MakeDRValues()
        {
            float[] values = new float[37];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = i < 24 ? i * 0.5f : i - 12;
            }
            return values;
        }
    }
}
