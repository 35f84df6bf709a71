/*
 * Complex FFT for power-of-two lengths, plus window coefficient tables for the analyser. Transform
 * first puts the arrays into bit-reversed order. It then combines them in butterfly stages of
 * length 2, 4 and so on up to n. NextPow2 gives a length Transform accepts, and Window gives
 * per-sample weights of any length.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// In-place radix-2 complex FFT and the analyser's window functions.
    /// </summary>
    public static class FFT
    {
        /// <summary>
        /// Transforms re/im (length a power of two) in place; inverse scales by 1/N.
        /// </summary>
        public static void Transform(double[] re, double[] im, bool inverse)
        {
            // re and im must have the same length, a power of two; both the reordering and the
            // stages rely on it.
            int n = re.Length;
            // j is i with its bits reversed, advanced by adding one from the top bit down: for n =
            // 8, i = 1 gives j = 4, and i = 3 gives j = 6.
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                {
                    j ^= bit;
                }
                j ^= bit;
                // Swaps each pair only once, from its lower index.
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                // Twiddle step for this stage: -2π/len forward, +2π/len inverse.
                double ang = 2 * Math.PI / len * (inverse ? 1 : -1);
                double wr = Math.Cos(ang), wi = Math.Sin(ang);
                int half = len >> 1;
                for (int i = 0; i < n; i += len)
                {
                    // The twiddle starts at 1 and is rotated by (wr, wi) at each k, so no sine or
                    // cosine is computed per butterfly.
                    double cr = 1, ci = 0;
                    for (int k = 0; k < half; k++)
                    {
                        int a = i + k, b = a + half;
                        double xr = re[b] * cr - im[b] * ci;
                        double xi = re[b] * ci + im[b] * cr;
                        re[b] = re[a] - xr; im[b] = im[a] - xi;
                        re[a] += xr; im[a] += xi;
                        double t = cr * wr - ci * wi;
                        ci = cr * wi + ci * wr;
                        cr = t;
                    }
                }
            }
            if (inverse)
            {
                for (int i = 0; i < n; i++)
                {
                    // With this scaling, a forward then inverse transform returns the input.
                    re[i] /= n;
                    im[i] /= n;
                }
            }
        }

        public static int NextPow2(int n)
        {
            // Smallest power of two not below n: 1000 gives 1024, 1024 stays, and 0 or less gives
            // 1.
            int p = 1;
            while (p < n)
            {
                p <<= 1;
            }
            return p;
        }

        /// <summary>
        /// The periodic (DFT-even) window of length n.
        /// </summary>
        public static double[] Window(WindowFunction type, int n)
        {
            double[] w = new double[n];
            for (int i = 0; i < n; i++)
            {
                // Divides by n, not n - 1, which makes the window periodic: the cosine windows
                // start at their minimum at w[0] and peak at w[n/2].
                double x = 2 * Math.PI * i / n;
                switch (type)
                {
                    case WindowFunction.Hann:
                        w[i] = 0.5 - 0.5 * Math.Cos(x);
                        break;
                    case WindowFunction.Hamming:
                        w[i] = 0.54 - 0.46 * Math.Cos(x);
                        break;
                    case WindowFunction.Gaussian:
                        // Gaussian centred at n/2 with a standard deviation of 0.4 of the
                        // half-length; at i = 0, g is -2.5 and w is exp(-3.125), about 0.044.
                        double g = (i - n / 2.0) / (0.4 * n / 2.0);
                        w[i] = Math.Exp(-0.5 * g * g);
                        break;
                    case WindowFunction.Blackman:
                        w[i] = 0.42 - 0.5 * Math.Cos(x) + 0.08 * Math.Cos(2 * x);
                        break;
                    case WindowFunction.BlackmanHarris:
                        w[i] = 0.35875 - 0.48829 * Math.Cos(x) + 0.14128 * Math.Cos(2 * x) - 0.01168 * Math.Cos(3 * x);
                        break;
                    case WindowFunction.FlatTop:
                        w[i] = 0.21557895 - 0.41663158 * Math.Cos(x) + 0.277263158 * Math.Cos(2 * x)
                            - 0.083578947 * Math.Cos(3 * x) + 0.006947368 * Math.Cos(4 * x);
                        break;
                    default:
                        // Any other value gives all ones, which leaves samples unweighted.
                        w[i] = 1;
                        break;
                }
            }
            return w;
        }
    }
}
