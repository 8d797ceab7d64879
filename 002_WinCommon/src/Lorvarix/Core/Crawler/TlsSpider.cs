using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Org.BouncyCastle.Crypto.Tls;
using Org.BouncyCastle.Security;

namespace Lorvarix.Core.Crawler
{
    /// <summary>
    /// Fetches a page over TLS with BouncyCastle (AppTlsClient2), for hosts the framework's own
    /// TLS can't reach.
    /// </summary>
    public static class TlsSpider
    {
        /// <summary>
        /// Hosts that always go through this client; none by default.
        /// </summary>
        public static readonly HashSet<string> urls = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Returns the body. htmlCode receives the response head: the status line as
        /// "http/1.1 200;" and then each header line followed by ";", in lower case. encoding
        /// receives the charset named by Content-Type, or "utf-8".
        /// </summary>
        public static string GetHtmlCode(string url, ref string htmlCode, ref string encoding)
        {
            var uri = new Uri(url);
            int port = uri.IsDefaultPort ? 443 : uri.Port;
            using (var tcp = new TcpClient(uri.Host, port))
            {
                tcp.ReceiveTimeout = WinCommon.Crawler.RequestHeader.PageRequestTime;
                var protocol = new TlsClientProtocol(tcp.GetStream(), new SecureRandom());
                protocol.Connect(new AppTlsClient.AppTlsClient2(uri.Host));
                Stream stream = protocol.Stream;
                string request = "GET " + uri.PathAndQuery + " HTTP/1.1\r\nHost: " + uri.Host +
                                 "\r\nUser-Agent: " + WinCommon.Crawler.SpiderAgent.Normal +
                                 "\r\nAccept: */*\r\nConnection: close\r\n\r\n";
                byte[] bytes = Encoding.ASCII.GetBytes(request);
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();

                var ms = new MemoryStream();
                try
                {
                    stream.CopyTo(ms);
                }
                catch (IOException)
                {
                    // the server may close without close_notify
                }
                protocol.Close();

                byte[] raw = ms.ToArray();
                string latin = Encoding.GetEncoding("ISO-8859-1").GetString(raw);
                int split = latin.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                string head = split < 0 ? latin : latin.Substring(0, split);
                string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                var sb = new StringBuilder();
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i].ToLower();
                    if (i == 0)
                    {
                        Match status = Regex.Match(line, @"^(http/\d\.\d)\s+(\d+)");
                        line = status.Success ? status.Groups[1].Value + " " + status.Groups[2].Value : line;
                    }
                    sb.Append(line).Append(';');
                }
                htmlCode = sb.ToString();
                Match charset = Regex.Match(htmlCode, @"charset=([\w-]+)");
                encoding = charset.Success ? charset.Groups[1].Value : "utf-8";
                byte[] body = new byte[split < 0 ? 0 : raw.Length - split - 4];
                Array.Copy(raw, raw.Length - body.Length, body, 0, body.Length);
                Encoding enc;
                try
                {
                    enc = Encoding.GetEncoding(encoding);
                }
                catch (ArgumentException)
                {
                    enc = Encoding.UTF8;
                }
                return enc.GetString(body);
            }
        }
    }
}
