using System;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Test signals for the output: 16-bit samples whose peak is levelDb below full scale.
    /// </summary>
    public static class SignalGenerator
    {
        private static Random random = new Random();

        /// <summary>
        /// White noise through Paul Kellet's pink filter (-3 dB per octave).
        /// </summary>
        public static short[] GenPinkNoiseSignal(int length, short levelDb)
        {
            double[] x = new double[length];
            double b0 = 0, b1 = 0, b2 = 0, b3 = 0, b4 = 0, b5 = 0, b6 = 0;
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    double white = random.NextDouble() * 2 - 1;
                    b0 = 0.99886 * b0 + white * 0.0555179;
                    b1 = 0.99332 * b1 + white * 0.0750759;
                    b2 = 0.96900 * b2 + white * 0.1538520;
                    b3 = 0.86650 * b3 + white * 0.3104856;
                    b4 = 0.55000 * b4 + white * 0.5329522;
                    b5 = -0.7616 * b5 - white * 0.0168980;
                    x[i] = b0 + b1 + b2 + b3 + b4 + b5 + b6 + white * 0.5362;
                    b6 = white * 0.115926;
                }
            }
            return ToShort(x, levelDb);
        }

        /// <summary>
        /// One period of a logarithmic sweep of the FFT size: built in the frequency domain with
        /// a 1/sqrt(f) magnitude and a group delay growing with log f, so it repeats seamlessly
        /// and each FFT frame of that size holds exactly one period.
        /// </summary>
        public static short[] GenPinkSweepSignal(FFTSize size, short levelDb)
        {
            int n = (int)size;
            int half = n / 2;
            double[] re = new double[n];
            double[] im = new double[n];
            double phase = 0;
            double logHalf = Math.Log(half);
            for (int k = 1; k < half; k++)
            {
                double delay = n * 0.95 * Math.Log(k) / logHalf;
                phase -= 2 * Math.PI * delay / n;
                double mag = 1 / Math.Sqrt(k);
                re[k] = mag * Math.Cos(phase);
                im[k] = mag * Math.Sin(phase);
                re[n - k] = re[k];
                im[n - k] = -im[k];
            }
            FFT.Transform(re, im, true);
            return ToShort(re, levelDb);
        }

        private static short[] ToShort(double[] x, short levelDb)
        {
            double peak = 0;
            foreach (double v in x)
            {
                peak = Math.Max(peak, Math.Abs(v));
            }
            double gain = peak > 0 ? Math.Pow(10, Math.Min((int)levelDb, 0) / 20.0) * short.MaxValue / peak : 0;
            short[] s = new short[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                s[i] = (short)Math.Round(x[i] * gain);
            }
            return s;
        }
    }
}
