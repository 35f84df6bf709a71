using System;
using System.Collections.Generic;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// A curve to draw: frequencies in Hz and values (dB, or degrees for phase). NaN values are
    /// gaps.
    /// </summary>
    public class DisplayCurve
    {
        public float[] freq;
        public float[] value;
    }

    /// <summary>
    /// One analysed frame: the power spectrum of both channels (squared sine-amplitude per bin,
    /// so a full-scale sine sums to 1) and the averaged cross and auto spectra of the transfer
    /// function (left measured against right reference).
    /// </summary>
    public class RtaFrame
    {
        public int fs;
        public int fftSize;
        /// <summary>
        /// Equivalent noise bandwidth of the window in bins.
        /// </summary>
        public double enbw;
        public double[] powL;
        public double[] powR;
        public double[] sxyRe;
        public double[] sxyIm;
        public double[] sxx;

        public int bins { get { return this.fftSize / 2; } }

        public RtaFrame Clone()
        {
            RtaFrame f = (RtaFrame)MemberwiseClone();
            f.powL = (double[])this.powL.Clone();
            f.powR = (double[])this.powR.Clone();
            f.sxyRe = (double[])this.sxyRe.Clone();
            f.sxyIm = (double[])this.sxyIm.Clone();
            f.sxx = (double[])this.sxx.Clone();
            return f;
        }
    }

    /// <summary>
    /// The real-time analyser: FFT of both channels with the chosen window, the spectrum, the
    /// transfer function and their mapping onto the log or 1/N-octave scales.
    /// </summary>
    public class Rta
    {
        public const float MinDb = -150;
        private const double TransferAverage = 0.5;

        private int fs = 48000;
        private int n = 16384;
        private double[] window;
        private double coherentGain;
        private double enbw;
        private bool hasAverage = false;
        private double[] sxyRe, sxyIm, sxx;
        private double[] reL, imL, reR, imR;

        public Rta()
        {
            Setup(16384, WindowFunction.Hann, 48000);
        }

        /// <summary>
        /// The offset added to the transfer magnitude, in dB (-36..+36); kept in the settings.
        /// </summary>
        public float magOffset
        {
            get { return AudioAnalysis.audioParam.transferMagOffset; }
            set { AudioAnalysis.audioParam.transferMagOffset = value; }
        }

        public int fftSize { get { return this.n; } }

        public void Setup(int fftSize, WindowFunction windowFunction, int fs)
        {
            this.n = fftSize;
            this.fs = fs;
            this.window = FFT.Window(windowFunction, fftSize);
            double sum = 0, sum2 = 0;
            foreach (double w in this.window)
            {
                sum += w;
                sum2 += w * w;
            }
            this.coherentGain = sum;
            this.enbw = fftSize * sum2 / (sum * sum);
            this.sxyRe = new double[fftSize / 2];
            this.sxyIm = new double[fftSize / 2];
            this.sxx = new double[fftSize / 2];
            this.reL = new double[fftSize];
            this.imL = new double[fftSize];
            this.reR = new double[fftSize];
            this.imR = new double[fftSize];
            this.hasAverage = false;
        }

        /// <summary>
        /// Starts the transfer function's average anew with the next frame.
        /// </summary>
        public void ResetAverage()
        {
            this.hasAverage = false;
        }

        /// <summary>
        /// Analyses one frame of fftSize samples per channel.
        /// </summary>
        public RtaFrame Analyse(float[] left, float[] right)
        {
            for (int i = 0; i < this.n; i++)
            {
                this.reL[i] = left[i] * this.window[i];
                this.reR[i] = right[i] * this.window[i];
                this.imL[i] = 0;
                this.imR[i] = 0;
            }
            FFT.Transform(this.reL, this.imL, false);
            FFT.Transform(this.reR, this.imR, false);

            int bins = this.n / 2;
            RtaFrame frame = new RtaFrame();
            frame.fs = this.fs;
            frame.fftSize = this.n;
            frame.enbw = this.enbw;
            frame.powL = new double[bins];
            frame.powR = new double[bins];
            double scale = 2 / this.coherentGain;
            double a = this.hasAverage ? TransferAverage : 1;
            for (int k = 0; k < bins; k++)
            {
                double lr = this.reL[k] * scale, li = this.imL[k] * scale;
                double rr = this.reR[k] * scale, ri = this.imR[k] * scale;
                frame.powL[k] = lr * lr + li * li;
                frame.powR[k] = rr * rr + ri * ri;
                // conj(X) * Y with X the reference (right) and Y the measured signal (left).
                this.sxyRe[k] += a * ((rr * lr + ri * li) - this.sxyRe[k]);
                this.sxyIm[k] += a * ((rr * li - ri * lr) - this.sxyIm[k]);
                this.sxx[k] += a * (frame.powR[k] - this.sxx[k]);
            }
            this.hasAverage = true;
            frame.sxyRe = (double[])this.sxyRe.Clone();
            frame.sxyIm = (double[])this.sxyIm.Clone();
            frame.sxx = (double[])this.sxx.Clone();
            return frame;
        }

        /// <summary>
        /// Scale index: 0 = log (every bin, thinned to 1/192 octave), 1..5 = 1/1, 1/3, 1/6, 1/12,
        /// 1/24 octave bands.
        /// </summary>
        public static int OctaveFraction(int scaleIndex)
        {
            switch (scaleIndex)
            {
                case 1: return 1;
                case 2: return 3;
                case 3: return 6;
                case 4: return 12;
                case 5: return 24;
            }
            return 0;
        }

        public static DisplayCurve MapSpectrum(RtaFrame f, AudioChannel ch, int scaleIndex)
        {
            double[] pow = ch == AudioChannel.LeftCh ? f.powL : f.powR;
            List<float> freq = new List<float>();
            List<float> val = new List<float>();
            foreach (Band b in Bands(f, scaleIndex))
            {
                double p = 0;
                if (b.peak)
                {
                    for (int k = b.lo; k < b.hi; k++)
                    {
                        p = Math.Max(p, pow[k]);
                    }
                }
                else
                {
                    for (int k = b.lo; k < b.hi; k++)
                    {
                        p += pow[k];
                    }
                    p /= f.enbw;
                }
                freq.Add(b.freq);
                val.Add(ToDb(p, 10));
            }
            return Curve(freq, val);
        }

        /// <summary>
        /// Transfer magnitude (dB, plus offset) and phase (degrees) of sum(Sxy) / sum(Sxx) over
        /// each band. A band without reference signal is a gap.
        /// </summary>
        public static void MapTransfer(RtaFrame f, int scaleIndex, float offset, out DisplayCurve mag, out DisplayCurve phase)
        {
            List<float> freq = new List<float>();
            List<float> m = new List<float>();
            List<float> p = new List<float>();
            double maxSxx = 0;
            foreach (double v in f.sxx)
            {
                maxSxx = Math.Max(maxSxx, v);
            }
            double floor = Math.Max(maxSxx * 1e-12, 1e-20);
            foreach (Band b in Bands(f, scaleIndex))
            {
                double re = 0, im = 0, xx = 0;
                for (int k = b.lo; k < b.hi; k++)
                {
                    re += f.sxyRe[k];
                    im += f.sxyIm[k];
                    xx += f.sxx[k];
                }
                freq.Add(b.freq);
                if (xx / (b.hi - b.lo) <= floor)
                {
                    m.Add(float.NaN);
                    p.Add(float.NaN);
                    continue;
                }
                m.Add(ToDb(Math.Sqrt(re * re + im * im) / xx, 20) + offset);
                p.Add((float)(Math.Atan2(im, re) * 180 / Math.PI));
            }
            mag = Curve(freq, m);
            phase = Curve(freq, p);
        }

        private static float ToDb(double v, double factor)
        {
            if (v <= 0)
            {
                return MinDb;
            }
            return (float)Math.Max(MinDb, factor * Math.Log10(v));
        }

        private static DisplayCurve Curve(List<float> freq, List<float> val)
        {
            DisplayCurve c = new DisplayCurve();
            c.freq = freq.ToArray();
            c.value = val.ToArray();
            return c;
        }

        private struct Band
        {
            public float freq;
            public int lo, hi;
            public bool peak;
        }

        /// <summary>
        /// The bands of each rate, FFT size and scale met so far (a handful: the settings offer
        /// 3 rates, 3 sizes and 6 scales). They depend on nothing else, so every frame maps through
        /// the table made the first time instead of taking a logarithm of every bin again.
        /// </summary>
        private static readonly Dictionary<Tuple<int, int, int>, Band[]> bandCache = new Dictionary<Tuple<int, int, int>, Band[]>();

        private static Band[] Bands(RtaFrame f, int scaleIndex)
        {
            Tuple<int, int, int> key = Tuple.Create(f.fs, f.fftSize, OctaveFraction(scaleIndex));
            lock (bandCache)
            {
                Band[] bands;
                if (!bandCache.TryGetValue(key, out bands))
                {
                    bands = new List<Band>(MakeBands(f, scaleIndex)).ToArray();
                    bandCache.Add(key, bands);
                }
                return bands;
            }
        }

        /// <summary>
        /// The bin ranges drawn from 20 Hz to the Nyquist frequency (at most 20 kHz). On the log
        /// scale neighbouring bins within 1/192 octave merge into their peak; an octave band
        /// takes the bins inside its edges, or the nearest bin when it is narrower than a bin.
        /// </summary>
        private static IEnumerable<Band> MakeBands(RtaFrame f, int scaleIndex)
        {
            double df = (double)f.fs / f.fftSize;
            int last = Math.Min(f.bins - 1, (int)(Math.Min(20000.0, f.fs / 2.0) / df));
            int first = Math.Max(1, (int)Math.Ceiling(20 / df));
            int fraction = OctaveFraction(scaleIndex);
            if (fraction == 0)
            {
                int k = first;
                while (k <= last)
                {
                    int cell = (int)Math.Floor(Math.Log(k * df, 2) * 192);
                    int end = k + 1;
                    while (end <= last && (int)Math.Floor(Math.Log(end * df, 2) * 192) == cell)
                    {
                        end++;
                    }
                    Band b = new Band();
                    b.lo = k;
                    b.hi = end;
                    b.peak = true;
                    b.freq = (float)(df * (end - k > 1 ? Math.Sqrt((double)k * (end - 1)) : k));
                    yield return b;
                    k = end;
                }
                yield break;
            }
            int startIndex = (int)Math.Ceiling(Math.Log(20 / 1000.0, 2) * fraction);
            for (int i = startIndex; ; i++)
            {
                double fc = 1000 * Math.Pow(2, (double)i / fraction);
                if (fc > last * df)
                {
                    yield break;
                }
                double edge = Math.Pow(2, 0.5 / fraction);
                Band b = new Band();
                b.freq = (float)fc;
                b.lo = Math.Max(1, (int)Math.Ceiling(fc / edge / df));
                b.hi = Math.Min(last + 1, (int)Math.Ceiling(fc * edge / df));
                if (b.hi <= b.lo)
                {
                    b.lo = Math.Max(1, Math.Min(last, (int)Math.Round(fc / df)));
                    b.hi = b.lo + 1;
                    b.peak = true;
                }
                yield return b;
            }
        }
    }
}
