/*
 * Lists DirectSound devices and captures stereo PCM from one of them. ListOf turns a device
 * collection into SoundDevice subclasses; AudioOut's OutputDevice uses it too. DSAudioIn.Open
 * takes a capture device and a CaptureFormat, allocates one second of circular buffer and starts
 * looping capture. Read must then be polled at most a second apart, or new frames are overwritten
 * before they are taken. Read converts 16- or 24-bit little-endian samples to floats in -1..1,
 * split into left and right arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.DirectX.DirectSound;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// A sound device as DirectSound lists it.
    /// </summary>
    public class SoundDevice
    {
        public string description;
        /// <summary>
        /// Identifies the device when it is opened: both Capture here and AudioOut's Device are
        /// constructed from it.
        /// </summary>
        public Guid guid;

        public override string ToString()
        {
            return this.description;
        }

        /// <summary>
        /// The devices of a DirectSound device collection.
        /// </summary>
        internal static List<T> ListOf<T>(IEnumerable collection) where T : SoundDevice, new()
        {
            List<T> list = new List<T>();
            // Each element is cast to DeviceInformation, so the collection must hold only that
            // type.
            foreach (DeviceInformation info in collection)
            {
                T device = new T();
                device.description = info.Description;
                device.guid = info.DriverGuid;
                list.Add(device);
            }
            return list;
        }
    }

    public class CaptureDevice : SoundDevice
    {
    }

    public class CaptureFormat
    {
        public int sampleFreq = 48000;
        /// <summary>
        /// Bits per sample: 16 or 24.
        /// </summary>
        public short sampleAccuracy = 16;
    }

    /// <summary>
    /// Stereo capture through DirectSound into a one-second circular capture buffer, read by
    /// polling the capture position.
    /// </summary>
    public class DSAudioIn
    {
        private Capture capture = null;
        private CaptureBuffer buffer = null;
        private WaveFormat format;
        private int bufferBytes = 0;
        /// <summary>
        /// Byte offset in the capture buffer where the next Read starts. It is always a multiple of
        /// BlockAlign, since it only advances by whole frames and the buffer is a whole number of
        /// frames.
        /// </summary>
        private int readPos = 0;

        public static List<CaptureDevice> GetCaptureDevicesInfo()
        {
            return SoundDevice.ListOf<CaptureDevice>(new CaptureDevicesCollection());
        }

        public int sampleFreq
        {
            get { return this.format.SamplesPerSecond; }
        }

        /// <summary>
        /// Opens the device with a stereo PCM format and starts capturing. Returns false when the
        /// device refuses the format.
        /// </summary>
        public bool Open(CaptureDevice device, CaptureFormat captureFormat)
        {
            // Releases any earlier buffer and device, so Open can be called again to switch device
            // or format.
            Close();
            try
            {
                this.format = new WaveFormat();
                this.format.FormatTag = WaveFormatTag.Pcm;
                this.format.Channels = 2;
                this.format.SamplesPerSecond = captureFormat.sampleFreq;
                this.format.BitsPerSample = captureFormat.sampleAccuracy;
                // Stereo: 4 bytes per frame at 16 bits, 6 at 24.
                this.format.BlockAlign = (short)(this.format.Channels * this.format.BitsPerSample / 8);
                this.format.AverageBytesPerSecond = this.format.BlockAlign * this.format.SamplesPerSecond;

                CaptureBufferDescription desc = new CaptureBufferDescription();
                desc.Format = this.format;
                // One second of audio: at 48000 Hz and 24 bits that is 288000 bytes.
                desc.BufferBytes = this.format.AverageBytesPerSecond;
                this.bufferBytes = desc.BufferBytes;

                this.capture = new Capture(device.guid);
                this.buffer = new CaptureBuffer(desc, this.capture);
                this.readPos = 0;
                // Looping capture, so the buffer wraps and Read follows it with modulo arithmetic.
                this.buffer.Start(true);
                return true;
            }
            catch (Exception)
            {
                // Frees whatever was created before the failure.
                Close();
                return false;
            }
        }

        public void Close()
        {
            if (this.buffer != null)
            {
                this.buffer.Stop();
                this.buffer.Dispose();
                this.buffer = null;
            }
            if (this.capture != null)
            {
                this.capture.Dispose();
                this.capture = null;
            }
        }

        /// <summary>
        /// Reads the frames captured since the last call (at most left.Length) as -1..1 samples.
        /// </summary>
        public int Read(float[] left, float[] right)
        {
            if (this.buffer == null)
            {
                return 0;
            }
            int capturePos, safePos;
            this.buffer.GetCurrentPosition(out capturePos, out safePos);
            // Bytes between readPos and the safe read position, wrapping: readPos 280000 and
            // safePos 8000 in a 288000-byte buffer give 16000.
            int bytes = (safePos - this.readPos + this.bufferBytes) % this.bufferBytes;
            int block = this.format.BlockAlign;
            // Capped at left.Length, so right must be at least as long. Frames left unread stay
            // for the next call.
            int frames = Math.Min(bytes / block, left.Length);
            if (frames == 0)
            {
                return 0;
            }
            byte[] data = (byte[])this.buffer.Read(this.readPos, typeof(byte), LockFlag.None, frames * block);
            // Advances only by what was read, keeping readPos on a frame boundary.
            this.readPos = (this.readPos + frames * block) % this.bufferBytes;

            int size = this.format.BitsPerSample / 8;
            // 1/32768 at 16 bits and 1/8388608 at 24, so full scale maps to -1..1.
            float scale = 1f / (1L << (this.format.BitsPerSample - 1));
            for (int i = 0; i < frames; i++)
            {
                left[i] = ReadSample(data, i * block, size) * scale;
                right[i] = ReadSample(data, i * block + size, size) * scale;
            }
            return frames;
        }

        private static int ReadSample(byte[] data, int offset, int size)
        {
            if (size == 2)
            {
                // 16-bit little-endian; the short cast keeps the sign.
                return (short)(data[offset] | (data[offset + 1] << 8));
            }
            // 24-bit: the three bytes go to the top of the int, and the arithmetic shift back by 8
            // sign-extends, so bytes 0xFF, 0xFF, 0xFF give -1.
            return (data[offset] << 8 | data[offset + 1] << 16 | data[offset + 2] << 24) >> 8;
        }
    }
}
