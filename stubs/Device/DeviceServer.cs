// Stand-in for the audio processor (the real device is not on this machine): a TCP server on
// 127.0.0.1 that speaks lmCommProtocol, holds the data of nine modes, the system data (volumes,
// passwords, mode names, flags) and a device id, answers reads, stores writes and switches modes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using lmComm;

namespace DeviceStub
{
    public class DeviceServer
    {
        public const int ModeCount = lmCore.lmSystemModule.DeviceModeCount;

        private readonly object dataLock = new object();
        private readonly Dictionary<byte, Dictionary<ushort, byte[]>>[] modes = new Dictionary<byte, Dictionary<ushort, byte[]>>[ModeCount];
        private readonly Dictionary<ushort, byte[]> system;
        private short currentMode = 0;

        private TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private volatile bool running;

        public byte[] deviceId { get; private set; }

        /// <summary>The port listened on (known after Start, also when started on port 0).</summary>
        public int port { get; private set; }

        /// <summary>Writes to the console what happens, when set.</summary>
        public TextWriter log;

        /// <summary>
        /// Every mode starts with the data a fresh device holds (the program's module defaults);
        /// the device id is made up at start.
        /// </summary>
        public DeviceServer()
        {
            for (int m = 0; m < ModeCount; ++m)
            {
                modes[m] = new Dictionary<byte, Dictionary<ushort, byte[]>>();
                foreach (byte module in lmCommData.ModuleIndexes)
                {
                    modes[m][module] = ToDictionary(lmCommData.DefaultEntries(module));
                }
            }
            system = ToDictionary(lmCommData.DefaultEntries(lmCommData.SystemModuleIndex));
            byte[] id = new byte[6];
            new Random().NextBytes(id);
            deviceId = id;
        }

        private static Dictionary<ushort, byte[]> ToDictionary(IList<KeyValuePair<ushort, byte[]>> entries)
        {
            Dictionary<ushort, byte[]> dict = new Dictionary<ushort, byte[]>();
            foreach (KeyValuePair<ushort, byte[]> entry in entries)
            {
                dict[entry.Key] = entry.Value;
            }
            return dict;
        }

        public short CurrentMode
        {
            get { lock (dataLock) { return currentMode; } }
        }

        /// <summary>
        /// A stored value of the current mode (or of the system data); null if none.
        /// </summary>
        public byte[] GetValue(byte module, ushort param)
        {
            lock (dataLock)
            {
                Dictionary<ushort, byte[]> store = Store(module);
                byte[] value;
                if (store != null && store.TryGetValue(param, out value))
                {
                    return value;
                }
                return null;
            }
        }

        private Dictionary<ushort, byte[]> Store(byte module)
        {
            if (module == lmCommData.SystemModuleIndex)
            {
                return system;
            }
            Dictionary<ushort, byte[]> store;
            modes[currentMode].TryGetValue(module, out store);
            return store;
        }

        public void Start(int listenPort)
        {
            listener = new TcpListener(IPAddress.Loopback, listenPort);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            Thread thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients)
                {
                    c.Close();
                }
                clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try
                {
                    c = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (clients)
                {
                    if (!running)
                    {
                        c.Close();
                        return;
                    }
                    clients.Add(c);
                }
                Log("client connected: " + c.Client.RemoteEndPoint);
                Thread thread = new Thread(() => Serve(c));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void Serve(TcpClient c)
        {
            try
            {
                NetworkStream stream = c.GetStream();
                while (running)
                {
                    lmCommFrame request = lmCommProtocol.Read(stream);
                    byte[] answer = lmCommProtocol.Pack(Handle(request));
                    stream.Write(answer, 0, answer.Length);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                lock (clients)
                {
                    clients.Remove(c);
                }
                c.Close();
                Log("client gone");
            }
        }

        private lmCommFrame Handle(lmCommFrame request)
        {
            byte answer = lmCommProtocol.Answer(request.command);
            lock (dataLock)
            {
                switch (request.command)
                {
                    case lmCommProtocol.CmdReadDeviceId:
                        return new lmCommFrame(answer, 0, 0, deviceId);
                    case lmCommProtocol.CmdReadMode:
                        return new lmCommFrame(answer, 0, (ushort)currentMode, null);
                    case lmCommProtocol.CmdCallMode:
                        if (request.paramIndex >= ModeCount)
                        {
                            return Error("no such mode");
                        }
                        currentMode = (short)request.paramIndex;
                        Log("mode " + (currentMode + 1));
                        return new lmCommFrame(answer, 0, (ushort)currentMode, null);
                    case lmCommProtocol.CmdReadModule:
                        {
                            Dictionary<ushort, byte[]> store = Store(request.moduleIndex);
                            if (store == null)
                            {
                                return Error("no such module");
                            }
                            List<KeyValuePair<ushort, byte[]>> entries = new List<KeyValuePair<ushort, byte[]>>(store);
                            return new lmCommFrame(answer, request.moduleIndex, 0, lmCommProtocol.PackEntries(entries));
                        }
                    case lmCommProtocol.CmdWriteModule:
                        {
                            Dictionary<ushort, byte[]> store = Store(request.moduleIndex);
                            if (store == null)
                            {
                                return Error("no such module");
                            }
                            foreach (KeyValuePair<ushort, byte[]> entry in lmCommProtocol.UnpackEntries(request.data))
                            {
                                store[entry.Key] = entry.Value;
                            }
                            Log("module " + request.moduleIndex + " written");
                            return new lmCommFrame(answer, request.moduleIndex, 0, null);
                        }
                    case lmCommProtocol.CmdWriteParam:
                        {
                            Dictionary<ushort, byte[]> store = Store(request.moduleIndex);
                            if (store == null)
                            {
                                return Error("no such module");
                            }
                            store[request.paramIndex] = request.data;
                            Log("module " + request.moduleIndex + " param " + request.paramIndex + " = " + BitConverter.ToString(request.data));
                            return new lmCommFrame(answer, request.moduleIndex, request.paramIndex, null);
                        }
                    default:
                        return Error("unknown command");
                }
            }
        }

        private static lmCommFrame Error(string reason)
        {
            return new lmCommFrame(lmCommProtocol.CmdError, 0, 0, Encoding.UTF8.GetBytes(reason));
        }

        private void Log(string text)
        {
            TextWriter w = log;
            if (w != null)
            {
                lock (w)
                {
                    w.WriteLine(text);
                }
            }
        }
    }
}
