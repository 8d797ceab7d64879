/*
 * Tests controller–view pairing, robots.txt rules, the cookie-reading crawler and the TLS client,
 * each against a local socket instead of an outside site. The robots and cookie tests get their
 * answers from a TinyProxy whose delegate picks the reply for each path. The TLS test runs its own
 * listener thread with a certificate from the output folder, and it trusts that certificate in the
 * current user's root store only between its untrusted and trusted requests.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Lorvarix.Core.Crawler;
using Lorvarix.Framework.Controllers;
using Lorvarix.Framework.Interfaces;
using Lorvarix.Framework.Views;
using WinCommon.Crawler;
using Xunit;

namespace Lorvarix.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Init runs before every one of them.
        /// </summary>
        public FrameworkTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// A minimal concrete Controller, so the pairing test has a type argument for
        /// UserControlView; it adds nothing to the base constructor.
        /// </summary>
        private class SiteController : Controller
        {
            public SiteController(IView view) : base(view) { }
        }

        [Fact]
        public void ControllerPairsItselfWithItsUserControlView()
        {
            // The view is made first, with no controller; the asserts check that the controller's
            // constructor links both ways, keeping the view and setting the view's Controller to
            // itself.
            var view = new UserControlView<SiteController>();
            var controller = new SiteController(view);
            Assert.Same(view, controller.View);
            Assert.Same(controller, view.Controller);
        }

        [Fact]
        public void RobotsRulesForbidTheDisallowedPathsOfBothSpidersOnly()
        {
            string robots = "User-agent: Baiduspider\nAllow: /private/open*.html$\nDisallow: /private/\nUser-agent: Googlebot\nDisallow: /private/\n";
            // The delegate captures the robots variable, not its value, so the reassignments below
            // change what /robots.txt returns to later requests; every other path gets an empty
            // page.
            using (var site = new TinyProxy(path => path == "/robots.txt" ? robots : "<html></html>"))
            {
                // RobotHelper is given a host with its port and no scheme.
                string host = "127.0.0.1:" + site.Port;
                Assert.False(RobotHelper.IsAllowUrl(host, "/private/a.html"));
                // The Allow pattern matches here, with * spanning "-1" and $ requiring the path to
                // end at ".html", so this path is expected to be allowed although /private/ is
                // disallowed.
                Assert.True(RobotHelper.IsAllowUrl(host, "/private/open-1.html"));
                Assert.True(RobotHelper.IsAllowUrl(host, "/news/b.html"));
                // a rule matches from the start of the path only
                Assert.True(RobotHelper.IsAllowUrl(host, "/news/private/c.html"));
                // "*" names every spider, and one group may list several agents
                robots = "User-agent: *\nDisallow: /tmp/\nUser-agent: Sogou\nUser-agent: Googlebot\nDisallow: /private/\n";
                Assert.False(RobotHelper.IsAllowUrl(host, "/tmp/a.html"));
                robots = "User-agent: Baiduspider\nUser-agent: Googlebot\nDisallow: /private/\n";
                Assert.False(RobotHelper.IsAllowUrl(host, "/private/a.html"));
            }
        }

        [Fact]
        public void TheCookieCrawlerReadsThePageAndItsCookies()
        {
            // This delegate returns a whole HTTP response, status line and headers included;
            // Content-Length 2 fits the body "ok", and Set-Cookie carries the cookie the crawler
            // must report.
            using (var site = new TinyProxy(path => "HTTP/1.1 200 OK\r\nSet-Cookie: sid=42; path=/\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok"))
            {
                var response = new CookieCrawler().Crawl(new SpiderRequest("http://127.0.0.1:" + site.Port + "/"));
                Assert.Equal("ok", response.HtmlCode);
                Assert.StartsWith("sid=42", response.Cookie);
            }
            // Nothing is expected to listen on loopback port 1, so the connection is refused; the
            // failure shows in HttpStatusCode as the WebExceptionStatus value cast to short.
            var refused = new CookieCrawler().Crawl(new SpiderRequest("http://127.0.0.1:1/"));
            Assert.Equal((short)System.Net.WebExceptionStatus.ConnectFailure, refused.HttpStatusCode);
        }

        [Fact]
        public void TheTlsClientFetchesFromATrustedServerAndRefusesAnUntrustedOne()
        {
            // localhost.pfx: a self-signed certificate for localhost made for this test
            var cert = new X509Certificate2(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "localhost.pfx"), "");
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint to
            // build the URL.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    // A failed handshake, as when the client rejects the certificate, is swallowed
                    // so the loop accepts the next client; any other exception ends the thread,
                    // such as the one AcceptTcpClient throws once listener.Stop runs in finally.
                    try
                    {
                        using (var ssl = new SslStream(listener.AcceptTcpClient().GetStream()))
                        {
                            // No client certificate is asked for, and only TLS 1.2 is offered.
                            ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                            // One read is taken as the whole request and is not inspected; every
                            // request gets the same page with a 6-byte body.
                            ssl.Read(new byte[4096], 0, 4096);
                            ssl.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: 6\r\nConnection: close\r\n\r\nsecure"));
                        }
                    }
                    catch (AuthenticationException)
                    {
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            string url = "https://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            // The certificate is trusted or untrusted here, so the store is opened for writing to
            // add it and remove it again.
            var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            root.Open(OpenFlags.ReadWrite);
            // TlsSpider.urls is static, so both hosts are added only for this test and removed in
            // finally; the address is needed as well because the last request uses it.
            TlsSpider.urls.Add("localhost");
            TlsSpider.urls.Add("127.0.0.1");
            try
            {
                Assert.Equal(-2, new CustomSpider().Crawl(new SpiderRequest(url)).HttpStatusCode);
                // Only the public certificate is added, with no private key; the same bytes
                // rebuild the object that Remove matches in finally.
                root.Add(new X509Certificate2(cert.RawData));
                var response = new CustomSpider().Crawl(new SpiderRequest(url));
                Assert.Equal(200, response.HttpStatusCode);
                Assert.Equal("secure", response.HtmlCode);
                // the same trusted certificate from a host it was not issued for
                Assert.Equal(-2, new CustomSpider().Crawl(new SpiderRequest(url.Replace("localhost", "127.0.0.1"))).HttpStatusCode);
            }
            finally
            {
                // Cleanup runs even after a failed assert, restoring the store, the static host
                // list and the listener for later tests.
                TlsSpider.urls.Remove("127.0.0.1");
                TlsSpider.urls.Remove("localhost");
                root.Remove(new X509Certificate2(cert.RawData));
                root.Close();
                listener.Stop();
            }
        }
    }
}
