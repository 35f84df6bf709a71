/*
 * Plays a mono 16-bit signal in an endless loop through a DirectSound output device. Init opens
 * the device and must run before OutputSignal. OutputSignal copies each sample onto both channels,
 * fills a half-second looping buffer and starts a background thread. That thread polls the play
 * position and refills whatever has been played, so the signal runs on past the buffer's length.
 * StopOutput joins the thread before freeing the buffer, and both Init and OutputSignal call it
 * first, so only one signal plays at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.DirectX.DirectSound;

namespace renbeRen.AudioAnalysis
{
    public class OutputDevice : SoundDevice
    {
    }

    /// <summary>
    /// Plays a mono 16-bit signal on both channels of a DirectSound output, looping, by streaming
    /// it into a half-second secondary buffer ahead of the play position.
    /// </summary>
    public class AudioOut
    {
        private Device device = null;
        private SecondaryBuffer buffer = null;
        private int fs = 48000;
        /// <summary>
        /// Buffer length in stereo frames, set to fs / 2 by OutputSignal; the feeder and
        /// WriteFrames wrap positions with it.
        /// </summary>
        private int bufferFrames = 0;
        private Thread feeder = null;
        private volatile bool stopFeeding = false;
        private short[] signal = null;
        /// <summary>
        /// Total frames written since the signal started. Modulo the signal length it gives the
        /// next sample to write; modulo bufferFrames it gives the next buffer slot.
        /// </summary>
        private long written = 0;

        public static List<OutputDevice> GetOutputDevicesInfo()
        {
            return SoundDevice.ListOf<OutputDevice>(new DevicesCollection());
        }

        public bool isPlaying
        {
            get { return this.feeder != null; }
        }

        /// <summary>
        /// Opens the device for output at fs. Any signal playing is stopped first.
        /// </summary>
        public bool Init(OutputDevice outputDevice, int fs)
        {
            // Stops the feeder first, so it never writes to a buffer of the device disposed below.
            StopOutput();
            try
            {
                if (this.device != null)
                {
                    this.device.Dispose();
                }
                this.device = new Device(outputDevice.guid);
                this.device.SetCooperativeLevel(Process.GetCurrentProcess().MainWindowHandle, CooperativeLevel.Priority);
                this.fs = fs;
                return true;
            }
            catch (Exception)
            {
                // On any failure there is no device, so OutputSignal then returns without playing.
                this.device = null;
                return false;
            }
        }

        public void OutputSignal(short[] signal)
        {
            StopOutput();
            // Plays nothing without a device or for a null or empty signal, and whatever was
            // playing has already been stopped.
            if (this.device == null || signal == null || signal.Length == 0)
            {
                return;
            }
            WaveFormat format = new WaveFormat();
            format.FormatTag = WaveFormatTag.Pcm;
            format.Channels = 2;
            format.SamplesPerSecond = this.fs;
            format.BitsPerSample = 16;
            // Each frame is two 16-bit samples, 4 bytes; at 48000 Hz that is 192000 bytes per
            // second.
            format.BlockAlign = 4;
            format.AverageBytesPerSecond = this.fs * 4;
            // Half a second: 24000 frames, or 96000 bytes, at 48000 Hz.
            this.bufferFrames = this.fs / 2;
            BufferDescription desc = new BufferDescription(format);
            desc.BufferBytes = this.bufferFrames * 4;
            desc.GlobalFocus = true;
            desc.CanGetCurrentPosition = true;

            this.signal = signal;
            this.written = 0;
            this.buffer = new SecondaryBuffer(desc, this.device);
            // The buffer is filled completely before Play, so written equals bufferFrames when the
            // feeder starts.
            WriteFrames(this.bufferFrames);
            this.buffer.Play(0, BufferPlayFlags.Looping);
            // Cleared before Start, so the new thread does not see the flag left by StopOutput and
            // exit at once.
            this.stopFeeding = false;
            this.feeder = new Thread(Feed);
            this.feeder.IsBackground = true;
            this.feeder.Start();
        }

        public void StopOutput()
        {
            if (this.feeder != null)
            {
                // The volatile flag ends the loop within one sleep period; Join waits for that, so
                // no write reaches the buffer disposed below.
                this.stopFeeding = true;
                this.feeder.Join();
                this.feeder = null;
            }
            if (this.buffer != null)
            {
                this.buffer.Stop();
                this.buffer.Dispose();
                this.buffer = null;
            }
        }

        /// <summary>
        /// Keeps the buffer filled one buffer length ahead of what has been played.
        /// </summary>
        private void Feed()
        {
            int lastPos = 0;
            long played = 0;
            while (!this.stopFeeding)
            {
                int pos = this.buffer.PlayPosition / 4;
                // Frames played since the last poll, wrapping at the buffer end: lastPos 23000 and
                // pos 1000 give 2000.
                played += (pos - lastPos + this.bufferFrames) % this.bufferFrames;
                lastPos = pos;
                // Keeps written exactly one buffer ahead of played. After the initial fill, room
                // equals the frames just played, and those slots are refilled.
                long room = played + this.bufferFrames - this.written;
                if (room > 0)
                {
                    WriteFrames((int)room);
                }
                Thread.Sleep(20);
            }
        }

        private void WriteFrames(int frames)
        {
            short[] data = new short[frames * 2];
            for (int i = 0; i < frames; i++)
            {
                // Indexes the signal modulo its length, so it repeats back to back and a signal
                // shorter than the buffer is tiled.
                short s = this.signal[(int)((this.written + i) % this.signal.Length)];
                data[2 * i] = s;
                data[2 * i + 1] = s;
            }
            // Byte offset of the next slot: with written 30000 and 24000 buffer frames, writing
            // starts at frame 6000, byte 24000.
            this.buffer.Write((int)(this.written % this.bufferFrames) * 4, data, LockFlag.None);
            this.written += frames;
        }
    }
}
