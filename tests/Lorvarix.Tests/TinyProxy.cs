using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Lorvarix.Tests
{
    /// <summary>
    /// An HTTP server for the tests: answers every request it is handed with 200 "proxied" (a
    /// proxy), or with the page that page gives for the request's path; a page that starts with
    /// "HTTP/" is the whole answer (status, headers and body).
    /// </summary>
    public sealed class TinyProxy : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public TinyProxy(Func<string, string> page = null)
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
                            int read = stream.Read(buffer, 0, buffer.Length);
                            string path = Encoding.ASCII.GetString(buffer, 0, read).Split(' ')[1];
                            string text = page == null ? "proxied" : page(path);
                            if (!text.StartsWith("HTTP/"))
                            {
                                text = "HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + Encoding.UTF8.GetByteCount(text) + "\r\nConnection: close\r\n\r\n" + text;
                            }
                            byte[] answer = Encoding.UTF8.GetBytes(text);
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
                catch (InvalidOperationException)
                {
                    // stopped between two requests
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
