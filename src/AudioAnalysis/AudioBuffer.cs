using System;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// A delay in samples at the rate fs.
    /// </summary>
    public class Delay
    {
        public int fs;
        public int delay = 0;

        public Delay(int fs)
        {
            this.fs = fs;
        }

        public double milliseconds
        {
            get { return this.fs > 0 ? this.delay * 1000.0 / this.fs : 0; }
        }

        /// <summary>
        /// Moves the delay to another rate, keeping the same time.
        /// </summary>
        public void UpdateFs(int fs)
        {
            if (this.fs > 0)
            {
                this.delay = (int)Math.Round((double)this.delay * fs / this.fs);
            }
            this.fs = fs;
        }
    }

    /// <summary>
    /// The signal level of both channels in dB below full scale, an RMS reading referred to a
    /// sine (a full-scale sine reads 0 dB).
    /// </summary>
    public class StereoLevel
    {
        public const float MinLevel = -96;
        public float leftCh = MinLevel;
        public float rightCh = MinLevel;
    }

    /// <summary>
    /// The samples collected to measure the delay between the reference (right) and the measured
    /// (left) channel.
    /// </summary>
    public class MeasDelayAudioDataBuffer
    {
        public float[] left;
        public float[] right;
        private int _recvDataLength = 0;

        public MeasDelayAudioDataBuffer(int audioLength)
        {
            this.left = new float[audioLength];
            this.right = new float[audioLength];
        }

        public int audioLength { get { return this.left.Length; } }
        public int recvDataLength { get { return this._recvDataLength; } }
        public bool isFull { get { return this._recvDataLength >= this.left.Length; } }

        public void Reset()
        {
            this._recvDataLength = 0;
        }

        public int Append(float[] l, float[] r, int count)
        {
            int n = Math.Min(count, this.left.Length - this._recvDataLength);
            Array.Copy(l, 0, this.left, this._recvDataLength, n);
            Array.Copy(r, 0, this.right, this._recvDataLength, n);
            this._recvDataLength += n;
            return n;
        }

        /// <summary>
        /// The lag (0..maxLag) at which the measured channel best matches the reference: the
        /// peak of their cross-correlation.
        /// </summary>
        public int FindDelay(int maxLag)
        {
            int len = this._recvDataLength;
            int n = FFT.NextPow2(2 * len);
            double[] xr = new double[n], xi = new double[n];
            double[] yr = new double[n], yi = new double[n];
            for (int i = 0; i < len; i++)
            {
                xr[i] = this.right[i];
                yr[i] = this.left[i];
            }
            FFT.Transform(xr, xi, false);
            FFT.Transform(yr, yi, false);
            for (int k = 0; k < n; k++)
            {
                double re = xr[k] * yr[k] + xi[k] * yi[k];
                double im = xr[k] * yi[k] - xi[k] * yr[k];
                xr[k] = re;
                xi[k] = im;
            }
            FFT.Transform(xr, xi, true);
            // Negative lags (the reference behind the measured channel) sit at the end of the
            // circular result; such a peak means no delay the reference can be given.
            int best = 0;
            double bestValue = -1;
            int range = Math.Min(maxLag, len - 1);
            for (int lag = -range; lag <= range; lag++)
            {
                double v = Math.Abs(xr[(lag + n) % n]);
                if (v > bestValue)
                {
                    bestValue = v;
                    best = lag;
                }
            }
            return Math.Max(best, 0);
        }
    }

    /// <summary>
    /// The captured audio of both channels in a circular buffer. Frames for the analyser are
    /// taken with the reference (right) channel delayed by the live delay, so it lines up with
    /// the measured (left) channel.
    /// </summary>
    public class AudioBuffer
    {
        private const int Capacity = 1 << 17;
        private float[] left = new float[Capacity];
        private float[] right = new float[Capacity];
        private long written = 0;
        private Delay _delay = new Delay(48000);
        private MeasDelayAudioDataBuffer _meas = new MeasDelayAudioDataBuffer(48000);
        private volatile bool isMeasuring = false;
        private volatile bool delayChanged = false;
        private object sync = new object();

        public Delay Delay
        {
            get { return this._delay; }
        }

        public MeasDelayAudioDataBuffer measDelayAudioDataBuffer
        {
            get { return this._meas; }
        }

        public bool isMeasuringDelay
        {
            get { return this.isMeasuring; }
        }

        public long writtenFrames
        {
            get { lock (this.sync) { return this.written; } }
        }

        /// <summary>
        /// The largest delay the reference can be given: 8192 samples at 48 kHz, scaled with fs.
        /// </summary>
        public int maxDelay
        {
            get { return 8192 * this._delay.fs / 48000; }
        }

        /// <summary>
        /// Sets the live delay, moved to the buffer's rate and held to 0..maxDelay.
        /// </summary>
        public void UpdateDelay(Delay delay)
        {
            Delay d = new Delay(delay.fs);
            d.delay = delay.delay;
            d.UpdateFs(this._delay.fs);
            d.delay = Math.Max(0, Math.Min(d.delay, this.maxDelay));
            this._delay = d;
            this.delayChanged = true;
        }

        /// <summary>
        /// True once after each UpdateDelay: averages over the old alignment are stale.
        /// </summary>
        public bool TakeDelayChanged()
        {
            bool changed = this.delayChanged;
            this.delayChanged = false;
            return changed;
        }

        /// <summary>
        /// Empties the buffer for a capture at the rate fs; the delay keeps its time.
        /// </summary>
        public void Reset(int fs)
        {
            lock (this.sync)
            {
                this.written = 0;
                Delay d = new Delay(this._delay.fs);
                d.delay = this._delay.delay;
                d.UpdateFs(fs);
                this._delay = d;
                if (this._meas.audioLength != fs)
                {
                    this._meas = new MeasDelayAudioDataBuffer(fs);
                }
                this.isMeasuring = false;
            }
        }

        public void StartRecvDataToMeasDelay()
        {
            this._meas.Reset();
            this.isMeasuring = true;
        }

        public void StopRecvDataToMeasDelay()
        {
            this.isMeasuring = false;
        }

        /// <summary>
        /// Adds captured samples. Returns true when this filled the delay measurement buffer.
        /// </summary>
        public bool Append(float[] l, float[] r, int count)
        {
            lock (this.sync)
            {
                for (int i = 0; i < count; i++)
                {
                    int p = (int)((this.written + i) & (Capacity - 1));
                    this.left[p] = l[i];
                    this.right[p] = r[i];
                }
                this.written += count;
            }
            if (this.isMeasuring)
            {
                this._meas.Append(l, r, count);
                if (this._meas.isFull)
                {
                    this.isMeasuring = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the newest n samples; the right channel is taken delay samples earlier.
        /// Returns false while not enough audio has arrived.
        /// </summary>
        public bool GetFrame(float[] l, float[] r, int n)
        {
            lock (this.sync)
            {
                int d = this._delay.delay;
                if (this.written < n + d)
                {
                    return false;
                }
                long start = this.written - n;
                for (int i = 0; i < n; i++)
                {
                    l[i] = this.left[(int)((start + i) & (Capacity - 1))];
                    r[i] = this.right[(int)((start - d + i) & (Capacity - 1))];
                }
                return true;
            }
        }

        /// <summary>
        /// The level of the newest n samples of each channel.
        /// </summary>
        public StereoLevel GetLevel(int n)
        {
            StereoLevel level = new StereoLevel();
            lock (this.sync)
            {
                n = (int)Math.Min(n, this.written);
                double sl = 0, sr = 0;
                for (long i = this.written - n; i < this.written; i++)
                {
                    float a = this.left[(int)(i & (Capacity - 1))];
                    float b = this.right[(int)(i & (Capacity - 1))];
                    sl += a * a;
                    sr += b * b;
                }
                level.leftCh = ToLevel(sl, n);
                level.rightCh = ToLevel(sr, n);
            }
            return level;
        }

        private static float ToLevel(double sum, int n)
        {
            if (n == 0 || sum <= 0)
            {
                return StereoLevel.MinLevel;
            }
            double db = 10 * Math.Log10(2 * sum / n);
            return (float)Math.Max(StereoLevel.MinLevel, db);
        }
    }
}
