// Stand-in for the audio processor: Device.exe [port] listens on 127.0.0.1 (port 8889 by default)
// and answers the program as the device would. Stop it with Ctrl+C.
using System;
using System.Net;
using System.Threading;

namespace DeviceStub
{
    public static class DeviceMain
    {
        public static int Main(string[] args)
        {
            int port = 8889;
            if (args.Length > 0 && (!int.TryParse(args[0], out port) || port < IPEndPoint.MinPort || port > IPEndPoint.MaxPort))
            {
                Console.Error.WriteLine("usage: Device.exe [port]");
                return 2;
            }
            DeviceServer server = new DeviceServer();
            server.log = Console.Out;
            server.Start(port);
            Console.WriteLine("Device stand-in listening on 127.0.0.1:" + server.port);
            Console.WriteLine("device id " + BitConverter.ToString(server.deviceId) + ", " + DeviceServer.ModeCount + " modes, current mode 1");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
