using System;
using System.Collections.Generic;
using System.IO;

namespace lmComm
{
    /// <summary>
    /// One request or answer on the device link.
    /// </summary>
    public class lmCommFrame
    {
        public byte command;
        public byte moduleIndex;
        public ushort paramIndex;
        public byte[] data;

        public lmCommFrame(byte command, byte moduleIndex, ushort paramIndex, byte[] data)
        {
            this.command = command;
            this.moduleIndex = moduleIndex;
            this.paramIndex = paramIndex;
            this.data = data ?? new byte[0];
        }
    }

    /// <summary>
    /// The framing that the program and the device share:
    /// head (0xA5), command, module index, parameter index (2 bytes), length (2 bytes), data, checksum.
    /// Numbers are little endian; the checksum is the low byte of the sum of every byte from the
    /// command to the end of the data. An answer carries the request's command with bit 7 set.
    /// </summary>
    public static class lmCommProtocol
    {
        public const byte Head = 0xA5;
        public const int HeaderSize = 7;
        public const int MaxDataLength = 0xFFFF;

        public const byte CmdReadDeviceId = 0x01;
        /// <summary>Reads the current mode (param index of the answer); also the online poll.</summary>
        public const byte CmdReadMode = 0x02;
        /// <summary>Switches the device to the mode in the param index.</summary>
        public const byte CmdCallMode = 0x03;
        /// <summary>Reads every parameter of a module: the answer's data is a list of entries.</summary>
        public const byte CmdReadModule = 0x04;
        /// <summary>Writes a list of entries into a module.</summary>
        public const byte CmdWriteModule = 0x05;
        /// <summary>Writes one parameter of a module.</summary>
        public const byte CmdWriteParam = 0x06;
        public const byte AnswerFlag = 0x80;
        /// <summary>The answer to a request the device refuses; its data is the reason as text.</summary>
        public const byte CmdError = 0xFF;

        public static byte Answer(byte command)
        {
            return (byte)(command | AnswerFlag);
        }

        public static byte Checksum(byte[] buffer, int offset, int count)
        {
            int sum = 0;
            for (int i = offset; i < offset + count; ++i)
            {
                sum += buffer[i];
            }
            return (byte)sum;
        }

        public static byte[] Pack(lmCommFrame frame)
        {
            if (frame.data.Length > MaxDataLength)
            {
                throw new ArgumentException("data too long");
            }
            byte[] buffer = new byte[HeaderSize + frame.data.Length + 1];
            buffer[0] = Head;
            buffer[1] = frame.command;
            buffer[2] = frame.moduleIndex;
            buffer[3] = (byte)frame.paramIndex;
            buffer[4] = (byte)(frame.paramIndex >> 8);
            buffer[5] = (byte)frame.data.Length;
            buffer[6] = (byte)(frame.data.Length >> 8);
            Buffer.BlockCopy(frame.data, 0, buffer, HeaderSize, frame.data.Length);
            buffer[buffer.Length - 1] = Checksum(buffer, 1, buffer.Length - 2);
            return buffer;
        }

        /// <summary>
        /// Reads one frame from the stream. Throws IOException when the stream ends or the
        /// frame is damaged.
        /// </summary>
        public static lmCommFrame Read(Stream stream)
        {
            byte[] header = new byte[HeaderSize];
            ReadExactly(stream, header, 0, 1);
            if (header[0] != Head)
            {
                throw new IOException("bad frame head");
            }
            ReadExactly(stream, header, 1, HeaderSize - 1);
            int length = header[5] | (header[6] << 8);
            byte[] buffer = new byte[HeaderSize + length + 1];
            Buffer.BlockCopy(header, 0, buffer, 0, HeaderSize);
            ReadExactly(stream, buffer, HeaderSize, length + 1);
            if (buffer[buffer.Length - 1] != Checksum(buffer, 1, buffer.Length - 2))
            {
                throw new IOException("bad frame checksum");
            }
            byte[] data = new byte[length];
            Buffer.BlockCopy(buffer, HeaderSize, data, 0, length);
            return new lmCommFrame(header[1], header[2], (ushort)(header[3] | (header[4] << 8)), data);
        }

        private static void ReadExactly(Stream stream, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int n = stream.Read(buffer, offset, count);
                if (n <= 0)
                {
                    throw new IOException("connection closed");
                }
                offset += n;
                count -= n;
            }
        }

        /// <summary>
        /// A module's data as entries: parameter index (2 bytes), length (2 bytes), value.
        /// </summary>
        public static byte[] PackEntries(IList<KeyValuePair<ushort, byte[]>> entries)
        {
            MemoryStream ms = new MemoryStream();
            foreach (KeyValuePair<ushort, byte[]> entry in entries)
            {
                ms.WriteByte((byte)entry.Key);
                ms.WriteByte((byte)(entry.Key >> 8));
                ms.WriteByte((byte)entry.Value.Length);
                ms.WriteByte((byte)(entry.Value.Length >> 8));
                ms.Write(entry.Value, 0, entry.Value.Length);
            }
            return ms.ToArray();
        }

        public static List<KeyValuePair<ushort, byte[]>> UnpackEntries(byte[] data)
        {
            List<KeyValuePair<ushort, byte[]>> entries = new List<KeyValuePair<ushort, byte[]>>();
            int pos = 0;
            while (pos + 4 <= data.Length)
            {
                ushort param = (ushort)(data[pos] | (data[pos + 1] << 8));
                int length = data[pos + 2] | (data[pos + 3] << 8);
                pos += 4;
                if (pos + length > data.Length)
                {
                    throw new IOException("bad module data");
                }
                byte[] value = new byte[length];
                Buffer.BlockCopy(data, pos, value, 0, length);
                pos += length;
                entries.Add(new KeyValuePair<ushort, byte[]>(param, value));
            }
            if (pos != data.Length)
            {
                throw new IOException("bad module data");
            }
            return entries;
        }

        /// <summary>
        /// A password as the device keeps it: one byte per digit (its character code, as the
        /// modules' default passwords hold them), other characters are skipped.
        /// An empty text gives an empty array.
        /// </summary>
        public static byte[] lmPassword2Binary(string password)
        {
            List<byte> binary = new List<byte>();
            if (password != null)
            {
                foreach (char c in password)
                {
                    if (c >= '0' && c <= '9')
                    {
                        binary.Add((byte)c);
                    }
                }
            }
            return binary.ToArray();
        }
    }
}
