// Stand-in for Managed DirectX DirectSound (assembly Microsoft.DirectX.DirectSound): capture.
// The capture buffer fills at the format's real rate with the samples of the PCM WAV file named
// by the environment variable DSOUND_CAPTURE_WAV (looping), or with silence without it.
using System;
using System.IO;

namespace Microsoft.DirectX.DirectSound
{
    public class Capture : IDisposable
    {
        /// <summary>
        /// Only Guid.Empty, the one entry the stub lists, opens; any other GUID throws, while the
        /// real Capture opens any enumerated capture device by its GUID.
        /// </summary>
        public Capture(Guid driverGuid)
        {
            if (driverGuid != Guid.Empty)
            {
                throw new ArgumentException("No such capture device");
            }
        }

        public void Dispose()
        {
        }
    }

    public class CaptureBufferDescription
    {
        public int BufferBytes;
        public WaveFormat Format;
    }

    public class CaptureBuffer : IDisposable
    {
        private WaveFormat format;
        private byte[] data;
        private FrameClock clock;
        private long framesWritten = 0;
        private WavSource source;
        private object sync = new object();

        public CaptureBuffer(CaptureBufferDescription desc, Capture capture)
        {
            FrameClock.Check(desc.Format, desc.BufferBytes);
            this.format = desc.Format;
            this.data = new byte[desc.BufferBytes];
            this.clock = new FrameClock(this.format.SamplesPerSecond);
            this.source = WavSource.Open(Environment.GetEnvironmentVariable("DSOUND_CAPTURE_WAV"));
        }

        /// <summary>
        /// looping is ignored: this buffer always wraps around, while a real capture buffer started
        /// without looping stops once it is full.
        /// </summary>
        public void Start(bool looping)
        {
            lock (this.sync)
            {
                this.framesWritten = 0;
                this.clock.Start();
            }
        }

        public void Stop()
        {
            lock (this.sync)
            {
                this.Fill();
                this.clock.Stop();
            }
        }

        /// <summary>
        /// Both positions are the end of the captured data: the stand-in has no driver latency.
        /// </summary>
        public void GetCurrentPosition(out int capturePosition, out int readPosition)
        {
            lock (this.sync)
            {
                this.Fill();
                int pos = (int)((this.framesWritten * this.format.BlockAlign) % this.data.Length);
                capturePosition = pos;
                readPosition = pos;
            }
        }

        /// <summary>
        /// flag is ignored and only one-dimensional byte arrays come back, while the real Read also
        /// returns arrays of other element types.
        /// </summary>
        public Array Read(int bufferStartingLocation, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            if (returnedDataType != typeof(byte) || ranks.Length != 1)
            {
                throw new ArgumentException("Only byte arrays are read");
            }
            lock (this.sync)
            {
                this.Fill();
                byte[] result = new byte[ranks[0]];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = this.data[(bufferStartingLocation + i) % this.data.Length];
                }
                return result;
            }
        }

        /// <summary>
        /// Writes the frames the clock has passed since the last call into the circular buffer.
        /// </summary>
        private void Fill()
        {
            if (!this.clock.Running)
            {
                return;
            }
            long target = this.clock.Frames;
            int frames = this.data.Length / this.format.BlockAlign;
            long from = Math.Max(this.framesWritten, target - frames);
            int bytes = this.format.BitsPerSample / 8;
            for (long f = from; f < target; f++)
            {
                int offset = (int)(f % frames) * this.format.BlockAlign;
                for (int ch = 0; ch < this.format.Channels; ch++)
                {
                    double v = this.source == null ? 0 : this.source.Sample(f, ch, this.format.SamplesPerSecond);
                    WriteSample(this.data, offset + ch * bytes, bytes, v);
                }
            }
            this.framesWritten = target;
        }

        private static void WriteSample(byte[] buf, int offset, int bytes, double v)
        {
            v = Math.Max(-1.0, Math.Min(1.0, v));
            if (bytes == 1)
            {
                buf[offset] = (byte)Math.Round(128 + v * 127);
                return;
            }
            long max = (1L << (bytes * 8 - 1)) - 1;
            long s = (long)Math.Round(v * max);
            for (int i = 0; i < bytes; i++)
            {
                buf[offset + i] = (byte)(s >> (8 * i));
            }
        }

        public void Dispose()
        {
            this.clock.Stop();
        }
    }

    /// <summary>
    /// The samples of a PCM WAV file (8/16/24/32 bit), normalised to -1..1. A mono file feeds
    /// every channel; a file at another rate is read at the capture rate's time positions.
    /// </summary>
    internal class WavSource
    {
        private double[][] channels;
        private int rate;

        public static WavSource Open(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                if (new string(r.ReadChars(4)) != "RIFF")
                {
                    return null;
                }
                r.ReadInt32();
                if (new string(r.ReadChars(4)) != "WAVE")
                {
                    return null;
                }
                short tag = 0, chs = 0, bits = 0;
                int rate = 0;
                while (r.BaseStream.Position + 8 <= r.BaseStream.Length)
                {
                    string id = new string(r.ReadChars(4));
                    int size = r.ReadInt32();
                    long next = r.BaseStream.Position + size + (size & 1);
                    if (id == "fmt ")
                    {
                        tag = r.ReadInt16();
                        chs = r.ReadInt16();
                        rate = r.ReadInt32();
                        r.ReadInt32();
                        r.ReadInt16();
                        bits = r.ReadInt16();
                    }
                    else if (id == "data")
                    {
                        if ((tag != 1 && tag != -2) || chs < 1 || rate <= 0 || bits < 8 || bits % 8 != 0)
                        {
                            return null;
                        }
                        int bytes = bits / 8;
                        int count = (int)(Math.Min(size, r.BaseStream.Length - r.BaseStream.Position) / (bytes * chs));
                        byte[] raw = r.ReadBytes(count * bytes * chs);
                        WavSource src = new WavSource();
                        src.rate = rate;
                        src.channels = new double[chs][];
                        for (int c = 0; c < chs; c++)
                        {
                            src.channels[c] = new double[count];
                        }
                        for (int n = 0; n < count; n++)
                        {
                            for (int c = 0; c < chs; c++)
                            {
                                src.channels[c][n] = ReadSample(raw, (n * chs + c) * bytes, bytes);
                            }
                        }
                        return count > 0 ? src : null;
                    }
                    r.BaseStream.Position = next;
                }
            }
            return null;
        }

        private static double ReadSample(byte[] raw, int offset, int bytes)
        {
            if (bytes == 1)
            {
                return (raw[offset] - 128) / 128.0;
            }
            long s = 0;
            for (int i = 0; i < bytes; i++)
            {
                s |= (long)raw[offset + i] << (8 * i);
            }
            int shift = 64 - bytes * 8;
            s = (s << shift) >> shift;
            return s / (double)(1L << (bytes * 8 - 1));
        }

        public double Sample(long frame, int channel, int captureRate)
        {
            double[] data = this.channels[Math.Min(channel, this.channels.Length - 1)];
            long n = this.rate == captureRate ? frame : frame * this.rate / captureRate;
            return data[(int)(n % data.Length)];
        }
    }
}
