// Stand-in for Managed DirectX DirectSound (assembly Microsoft.DirectX.DirectSound): output.
// There is no sound card: a playing buffer's play position moves at the format's real rate,
// consuming what was written, and the sound goes nowhere.
using System;

namespace Microsoft.DirectX.DirectSound
{
    public class Device : IDisposable
    {
        public Device(Guid driverGuid)
        {
            if (driverGuid != Guid.Empty)
            {
                throw new ArgumentException("No such output device");
            }
        }

        public void SetCooperativeLevel(IntPtr owner, CooperativeLevel level)
        {
        }

        public void Dispose()
        {
        }
    }

    public class BufferDescription
    {
        public BufferDescription(WaveFormat format)
        {
            this.Format = format;
        }

        public WaveFormat Format;
        public int BufferBytes;
        public bool GlobalFocus;
        public bool CanGetCurrentPosition;
    }

    public class SecondaryBuffer : IDisposable
    {
        private WaveFormat format;
        private byte[] data;
        private FrameClock clock;
        private bool looping;

        public SecondaryBuffer(BufferDescription desc, Device device)
        {
            FrameClock.Check(desc.Format, desc.BufferBytes);
            this.format = desc.Format;
            this.data = new byte[desc.BufferBytes];
            this.clock = new FrameClock(this.format.SamplesPerSecond);
        }

        /// <summary>
        /// flag is ignored, so writing always starts at bufferStartingLocation, unlike the real
        /// Write under FromWriteCursor.
        /// </summary>
        public void Write(int bufferStartingLocation, Array data, LockFlag flag)
        {
            byte[] bytes = new byte[Buffer.ByteLength(data)];
            Buffer.BlockCopy(data, 0, bytes, 0, bytes.Length);
            for (int i = 0; i < bytes.Length; i++)
            {
                this.data[(bufferStartingLocation + i) % this.data.Length] = bytes[i];
            }
        }

        /// <summary>
        /// priority is ignored and each Play restarts at position zero, while a real buffer resumes
        /// where Stop left it.
        /// </summary>
        public void Play(int priority, BufferPlayFlags flags)
        {
            this.looping = flags == BufferPlayFlags.Looping;
            this.clock.Start();
        }

        public void Stop()
        {
            this.clock.Stop();
        }

        public int PlayPosition
        {
            get
            {
                long frames = this.data.Length / this.format.BlockAlign;
                long played = this.clock.Frames;
                if (!this.looping && played >= frames)
                {
                    this.clock.Stop();
                    return 0;
                }
                return (int)(played % frames) * this.format.BlockAlign;
            }
        }

        public void Dispose()
        {
            this.clock.Stop();
        }
    }
}
