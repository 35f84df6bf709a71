// Stand-in for Managed DirectX DirectSound (assembly Microsoft.DirectX.DirectSound): formats,
// flags and the clock both buffer kinds run on.
using System;
using System.Diagnostics;

namespace Microsoft.DirectX.DirectSound
{
    public enum WaveFormatTag
    {
        Pcm = 1,
    }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public short Channels;
        public int SamplesPerSecond;
        public short BitsPerSample;
        public short BlockAlign;
        public int AverageBytesPerSecond;
    }

    public enum LockFlag
    {
        None = 0,
        FromWriteCursor = 1,
        EntireBuffer = 2,
    }

    public enum CooperativeLevel
    {
        Normal = 1,
        Priority = 2,
        WritePrimary = 4,
    }

    public enum BufferPlayFlags
    {
        Default = 0,
        Looping = 1,
    }

    /// <summary>
    /// Counts whole sample frames passed since Start at the format's real rate.
    /// </summary>
    internal class FrameClock
    {
        private Stopwatch watch = new Stopwatch();
        private int rate;

        public FrameClock(int rate)
        {
            this.rate = rate;
        }

        public void Start() { this.watch.Reset(); this.watch.Start(); }
        public void Stop() { this.watch.Stop(); }
        public bool Running { get { return this.watch.IsRunning; } }

        public long Frames
        {
            get { return (long)(this.watch.Elapsed.TotalSeconds * this.rate); }
        }

        public static void Check(WaveFormat format, int bufferBytes)
        {
            if (format.FormatTag != WaveFormatTag.Pcm || format.Channels < 1 || format.SamplesPerSecond <= 0
                || (format.BitsPerSample != 8 && format.BitsPerSample != 16 && format.BitsPerSample != 24 && format.BitsPerSample != 32)
                || format.BlockAlign != format.Channels * format.BitsPerSample / 8
                || bufferBytes <= 0 || bufferBytes % format.BlockAlign != 0)
            {
                throw new ArgumentException("Invalid buffer format");
            }
        }
    }
}
