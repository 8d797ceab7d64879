using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Lorvarix.Tests
{
    /// <summary>
    /// An HTTP proxy for the tests: answers every request it is handed with 200 "proxied".
    /// </summary>
    public sealed class TinyProxy : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public TinyProxy()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            var buffer = new byte[8192];
                            stream.Read(buffer, 0, buffer.Length);
                            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 7\r\nConnection: close\r\n\r\nproxied");
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
