using Lorvarix.Framework.Controllers;
using Lorvarix.Framework.Interfaces;
using Lorvarix.Framework.Views;
using Xunit;

namespace Lorvarix.Tests
{
    public class FrameworkTests
    {
        public FrameworkTests()
        {
            TestEnv.Init();
        }

        private class SiteController : Controller
        {
            public SiteController(IView view) : base(view) { }
        }

        [Fact]
        public void ControllerPairsItselfWithItsUserControlView()
        {
            var view = new UserControlView<SiteController>();
            var controller = new SiteController(view);
            Assert.Same(view, controller.View);
            Assert.Same(controller, view.Controller);
        }

        [Fact]
        public void RobotsRulesForbidTheDisallowedPathsOfBothSpidersOnly()
        {
            string robots = "User-agent: Baiduspider\nAllow: /private/open*.html$\nDisallow: /private/\nUser-agent: Googlebot\nDisallow: /private/\n";
            using (var site = new TinyProxy(path => path == "/robots.txt" ? robots : "<html></html>"))
            {
                string host = "127.0.0.1:" + site.Port;
                Assert.False(WinCommon.Crawler.RobotHelper.IsAllowUrl(host, "/private/a.html"));
                Assert.True(WinCommon.Crawler.RobotHelper.IsAllowUrl(host, "/private/open-1.html"));
                Assert.True(WinCommon.Crawler.RobotHelper.IsAllowUrl(host, "/news/b.html"));
            }
        }

        [Fact]
        public void TheCookieCrawlerReadsThePageAndItsCookies()
        {
            using (var site = new TinyProxy(path => "HTTP/1.1 200 OK\r\nSet-Cookie: sid=42; path=/\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok"))
            {
                var response = new WinCommon.Crawler.CookieCrawler().Crawl(new WinCommon.Crawler.SpiderRequest("http://127.0.0.1:" + site.Port + "/"));
                Assert.Equal("ok", response.HtmlCode);
                Assert.StartsWith("sid=42", response.Cookie);
            }
            var refused = new WinCommon.Crawler.CookieCrawler().Crawl(new WinCommon.Crawler.SpiderRequest("http://127.0.0.1:1/"));
            Assert.Equal((short)System.Net.WebExceptionStatus.ConnectFailure, refused.HttpStatusCode);
        }
    }
}
