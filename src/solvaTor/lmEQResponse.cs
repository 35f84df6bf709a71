using System;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The second-order sections lmEQPanel draws, after the usual (RBJ cookbook) biquad formulas.
    /// </summary>
    internal enum lmBiquadShape
    {
        Peaking,
        LowShelf,
        HighShelf,
        HighPass,
        LowPass,
    }

    /// <summary>
    /// Magnitude response, in dB, of the biquads the EQ graph draws. The sections are designed at
    /// SampleRate and evaluated on the unit circle, so the curves match a digital EQ.
    /// </summary>
    internal static class lmEQResponse
    {
        public const double SampleRate = 48000.0;

        /// <summary>
        /// Response of one section at freq. q is the quality factor, or the shelf slope S when
        /// isSlope is set (shelves only).
        /// </summary>
        public static double SectionDb(lmBiquadShape shape, double f0, double gainDb, double q, bool isSlope, double freq)
        {
            double b0, b1, b2, a0, a1, a2;
            Coefficients(shape, f0, gainDb, q, isSlope, out b0, out b1, out b2, out a0, out a1, out a2);

            double w = 2.0 * Math.PI * freq / SampleRate;
            double c1 = Math.Cos(w), s1 = Math.Sin(w);
            double c2 = Math.Cos(2.0 * w), s2 = Math.Sin(2.0 * w);

            double nr = b0 + b1 * c1 + b2 * c2;
            double ni = b1 * s1 + b2 * s2;
            double dr = a0 + a1 * c1 + a2 * c2;
            double di = a1 * s1 + a2 * s2;

            double num = nr * nr + ni * ni;
            double den = dr * dr + di * di;
            if (num <= 1e-30)
                return -200.0;
            return 10.0 * Math.Log10(num / den);
        }

        /// <summary>
        /// A high-pass or low-pass filter built from cascaded second-order sections, one per Q.
        /// </summary>
        public static double FilterDb(bool highPass, double f0, double[] qs, double freq)
        {
            double db = 0;
            foreach (double q in qs)
                db += SectionDb(highPass ? lmBiquadShape.HighPass : lmBiquadShape.LowPass, f0, 0, q, false, freq);
            return db;
        }

        private static void Coefficients(lmBiquadShape shape, double f0, double gainDb, double q, bool isSlope,
            out double b0, out double b1, out double b2, out double a0, out double a1, out double a2)
        {
            // Keep the centre inside (0, Nyquist) so that the formulas stay defined.
            f0 = Math.Max(1.0, Math.Min(f0, SampleRate * 0.499));
            if (q <= 0)
                q = 0.01;

            double A = Math.Pow(10.0, gainDb / 40.0);
            double w0 = 2.0 * Math.PI * f0 / SampleRate;
            double cs = Math.Cos(w0);
            double sn = Math.Sin(w0);
            double alpha;
            if (isSlope)
                alpha = sn / 2.0 * Math.Sqrt(Math.Max(0.0, (A + 1.0 / A) * (1.0 / q - 1.0) + 2.0));
            else
                alpha = sn / (2.0 * q);
            double sqA2a = 2.0 * Math.Sqrt(A) * alpha;

            switch (shape)
            {
                case lmBiquadShape.LowShelf:
                    b0 = A * ((A + 1) - (A - 1) * cs + sqA2a);
                    b1 = 2 * A * ((A - 1) - (A + 1) * cs);
                    b2 = A * ((A + 1) - (A - 1) * cs - sqA2a);
                    a0 = (A + 1) + (A - 1) * cs + sqA2a;
                    a1 = -2 * ((A - 1) + (A + 1) * cs);
                    a2 = (A + 1) + (A - 1) * cs - sqA2a;
                    break;
                case lmBiquadShape.HighShelf:
                    b0 = A * ((A + 1) + (A - 1) * cs + sqA2a);
                    b1 = -2 * A * ((A - 1) + (A + 1) * cs);
                    b2 = A * ((A + 1) + (A - 1) * cs - sqA2a);
                    a0 = (A + 1) - (A - 1) * cs + sqA2a;
                    a1 = 2 * ((A - 1) - (A + 1) * cs);
                    a2 = (A + 1) - (A - 1) * cs - sqA2a;
                    break;
                case lmBiquadShape.HighPass:
                    b0 = (1 + cs) / 2;
                    b1 = -(1 + cs);
                    b2 = (1 + cs) / 2;
                    a0 = 1 + alpha;
                    a1 = -2 * cs;
                    a2 = 1 - alpha;
                    break;
                case lmBiquadShape.LowPass:
                    b0 = (1 - cs) / 2;
                    b1 = 1 - cs;
                    b2 = (1 - cs) / 2;
                    a0 = 1 + alpha;
                    a1 = -2 * cs;
                    a2 = 1 - alpha;
                    break;
                default:
                    // Peaking
                    b0 = 1 + alpha * A;
                    b1 = -2 * cs;
                    b2 = 1 - alpha * A;
                    a0 = 1 + alpha / A;
                    a1 = -2 * cs;
                    a2 = 1 - alpha / A;
                    break;
            }
        }
    }
}
