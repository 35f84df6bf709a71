using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using lmCore;

namespace lmComm
{
    /// <summary>
    /// The TCP connection to the device. The address and port are shared by every connection
    /// and are changed on the System page.
    /// </summary>
    public class lmTCPClient
    {
        public static IPAddress remoteIpAddress = ConfigAddress();
        public static int remotePort = lmConfig.GetInstance().port;

        private const int connectTimeout = 3000;
        private const int receiveTimeout = 2000;

        private static IPAddress ConfigAddress()
        {
            IPAddress address;
            if (IPAddress.TryParse(lmConfig.GetInstance().ipAddress, out address))
            {
                return address;
            }
            return IPAddress.Loopback;
        }

        private TcpClient client;
        private NetworkStream stream;

        /// <summary>
        /// Connects to remoteIpAddress:remotePort; false when nothing answers within the timeout.
        /// </summary>
        public bool Connect()
        {
            Close();
            TcpClient tcp = new TcpClient(remoteIpAddress.AddressFamily);
            try
            {
                IAsyncResult result = tcp.BeginConnect(remoteIpAddress, remotePort, null, null);
                if (!result.AsyncWaitHandle.WaitOne(connectTimeout) || !tcp.Connected)
                {
                    tcp.Close();
                    return false;
                }
                tcp.EndConnect(result);
                tcp.NoDelay = true;
                tcp.ReceiveTimeout = receiveTimeout;
                tcp.SendTimeout = receiveTimeout;
                client = tcp;
                stream = tcp.GetStream();
                return true;
            }
            catch (Exception)
            {
                tcp.Close();
                return false;
            }
        }

        /// <summary>
        /// Sends a request and waits for its answer. Throws IOException when the link fails,
        /// the answer does not come in time or the device refuses the request.
        /// </summary>
        public lmCommFrame Request(lmCommFrame request)
        {
            NetworkStream s = stream;
            if (s == null)
            {
                throw new IOException("not connected");
            }
            try
            {
                byte[] buffer = lmCommProtocol.Pack(request);
                s.Write(buffer, 0, buffer.Length);
                lmCommFrame answer = lmCommProtocol.Read(s);
                if (answer.command == lmCommProtocol.CmdError)
                {
                    throw new IOException(System.Text.Encoding.UTF8.GetString(answer.data));
                }
                if (answer.command != lmCommProtocol.Answer(request.command))
                {
                    throw new IOException("unexpected answer");
                }
                return answer;
            }
            catch (ObjectDisposedException ex)
            {
                throw new IOException("connection closed", ex);
            }
            catch (SocketException ex)
            {
                throw new IOException(ex.Message, ex);
            }
        }

        public void Close()
        {
            NetworkStream s = stream;
            TcpClient c = client;
            stream = null;
            client = null;
            if (s != null)
            {
                s.Close();
            }
            if (c != null)
            {
                c.Close();
            }
        }
    }
}
