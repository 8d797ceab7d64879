/*
 * Tests for the search-result page filters, fed HTML that the tests build themselves. Each
 * filter's ParseHtml takes an engine name, optional word or site arguments and the page, and
 * returns a string or list. An engine without rules gives -3. Rows builds a result page with one
 * block per host, and Empty is a page with no results. Expected values that depend on the string
 * table are built from CryptoHelper.DecodeResourceString and are not written out.
 */
using System;
using System.Collections.Generic;
using Crypto.Support;
using Lorvarix.Data.Model.KeyWord;
using Lorvarix.Data.Model.KeyWordDetection;
using Lorvarix.Plugin;
using WinCommon.Util;
using Xunit;

namespace Lorvarix.Tests
{
    /// <summary>The result-page filters of 005 on pages the tests build, with the shipped rules.</summary>
    public class FilterTests
    {
        /// <summary>
        /// xUnit runs the constructor before each test, so the environment and the shipped rules
        /// are set up each time.
        /// </summary>
        public FilterTests()
        {
            TestEnv.Init();
        }

        private const string Empty = "<html><body><div class=\"nors\">没有找到相关的网页</div></body></html>";

        private static string Rows(params string[] hosts)
        {
            string html = "<html><body>";
            foreach (string host in hosts)
            {
                html += "<div class=\"result\"><h3 class=\"t\"><a href=\"http://" + host + "/\">" + host + "</a></h3></div>";
            }
            return html + "</body></html>";
        }

        [Fact]
        public void TheKeywordPositionIsTheRowOfTheSiteOr1000()
        {
            var filter = new KeyWord_PositionFilter();
            string page = Rows("www.a.example", "www.b.example", "www.c.example");
            Assert.Equal("2", filter.ParseHtml("baidu", "natural", "www.b.example", page));
            Assert.Equal("1000", filter.ParseHtml("baidu", "natural", "www.d.example", page));
            Assert.Equal("1000", filter.ParseHtml("baidu", "natural", "www.b.example", Empty));
        }

        [Fact]
        public void CountsAndWordsAreReadByTheEnginesRules()
        {
            string counted = "<html><body><div class=\"nums\">找到相关结果约1,234个</div></body></html>";
            // The count loses its thousands separator ("1,234" becomes "1234"), and a page with no
            // results counts 0.
            Assert.Equal("1234", new ShouluFilter().ParseHtml("baidu", "", "", counted));
            Assert.Equal("0", new ShouluFilter().ParseHtml("baidu", "", "", Empty));
            Assert.Equal("找到相关结果约1,234个", new ShouluIndexFilter().ParseHtml("baidu", "", "", counted));
            // The index filter returns the whole count sentence, while the back-link filter keeps
            // the number as written, comma included.
            Assert.Equal("1,234", new BackLinkFilter().ParseHtml("baidu", "", "", counted));
            Assert.Equal("2", new BiddingNumFilter().ParseHtml("baidu", "", "", "<div class=\"ec_ad\">x</div><div class=\"ec_ad\">y</div>"));
            // Bidding counts the ec_ad blocks; related words are joined with a full-width comma,
            // with inner tags such as <b> dropped.
            Assert.Equal("甲词，乙词", new RelatedWordsFilter().ParseHtml("baidu", "", "", "<div id=\"rs\"><a href=\"#\">甲词</a><a href=\"#\"><b>乙词</b></a></div>"));
            string err = "";
            Assert.Equal(new List<string> { "/s?pn=10", "/s?pn=20" }, PagingURLFilter.ParseHtml("baidu", "<div id=\"page\"><a href=\"/s?pn=10\">2</a><a href=\"/s?pn=20\">3</a></div>", ref err));
            // an engine without rules is refused with -3
            Assert.Equal("-3", new ShouluFilter().ParseHtml("google", "", "", counted));
        }

        [Fact]
        public void ResultListsAreReadByTheEnginesRules()
        {
            // Two result rows; only the second carries an op-img block, and each shows a host with
            // or without a path.
            string rows = "<html><body><div class=\"result\"><h3><a href=\"#\">甲</a></h3><span class=\"c-showurl\">www.a.example/news/</span></div>"
                + "<div class=\"result\"><h3><a href=\"#\">乙</a></h3><div class=\"op-img\"></div><span class=\"c-showurl\">www.b.example/</span></div></body></html>";
            // Only the host is kept, with the /news/ path dropped, and rows are joined by "<>" and
            // a line break.
            Assert.Equal("www.a.example<>\r\nwww.b.example", new URLFilter().ParseHtml("baidu", "", "", rows));
            Assert.Equal("2MAGICSplit1", new ChuTuFilter().ParseHtml("baidu", "", "", rows));
            Assert.Equal("2", new PageIsShouluFilter().ParseHtml("baidu", "", "www.a.example/news/", rows));
            Assert.Equal("0", new PageIsShouluFilter().ParseHtml("baidu", "", "www.a.example/news/", Empty));
            Assert.Equal(new List<string> { "甲词", "乙词" }, new SEGuessYouLikeFilter().ParseHtml("baidu",
                "<a class=\"guess\" href=\"#\">甲词</a><a class=\"guess\" href=\"#\">乙词</a><a class=\"guess\" href=\"#\">甲词</a>"));
            Assert.Equal(new List<string> { "http://www.a.example/$$$甲站", "http://www.b.example/x y$$$乙站" }, ResultURLFilter.ParseHtml("baidu", "", "",
                "<p><a href=\"http://www.a.example/\"><b>甲站</b></a> <a href=\"http://www.b.example/x%20y\">乙站</a></p>", true));
            // Words are grouped under the heading they appear beside.
            var recommended = new SERightRecommendFilter().ParseHtml("baidu", "<div class=\"cr-content\"><h2>相关人物</h2><a href=\"#\">张三</a><a href=\"#\">李四</a></div>");
            Assert.Equal(new List<string> { "张三", "李四" }, recommended["相关人物"]);
        }

        [Fact]
        public void SnapshotFiltersFindTheRowOfTheSite()
        {
            // the date is read by a group name behind the string table, so a found row gives an empty date
            string page = Rows("www.a.example", "www.b.example", "www.c.example");
            // A found row gives the joiner and the row number, here "2" for b; a missing host
            // gives the not-found text, the joiner and "0".
            string notFound = CryptoHelper.DecodeResourceString(1150), joint = CryptoHelper.DecodeResourceString(20);
            Assert.Equal(joint + "2", new SnapShotPosFilter().ParseHtml("baidu", "", "www.b.example", page));
            Assert.Equal(notFound + joint + "0", new SnapShotPosFilter().ParseHtml("baidu", "", "www.d.example", page));
            Assert.Equal("", new SnapShotFilter().ParseHtml("baidu", "", "www.c.example", page));
            Assert.Equal(notFound, new SnapShotFilter().ParseHtml("baidu", "", "www.c.example", Empty));
            Assert.Equal("-3", new SnapShotFilter().ParseHtml("google", "", "www.c.example", page));
            // The engine's address resolves to loopback in this test environment.
            Assert.Equal("127.0.0.1", BaiduIPHelper.GetBaiduIP());
        }

        [Fact]
        public void ATruncatedResultLinkMayBeTheSearchedPageOnlyWhenItsVisiblePathLeadsThere()
        {
            // the string table's placeholders stand in for the host's dot (726) and the cut mark (662)
            string domain = "a" + CryptoHelper.DecodeResourceString(726) + "example", cut = CryptoHelper.DecodeResourceString(662), link = "";
            // The full page path is compared with a shown value that was cut short. A value whose
            // visible part, /news/, is a prefix of that path may be the page, while /blog/ cannot
            // be.
            Func<string, UrlRankEum> rank = value => SEResultDomainCompare.MaybeCurUrl("baidu", domain, domain + "/news/2020/page.html", "/news/2020/page.html", value, false, ref link);
            Assert.Equal(UrlRankEum.MAYBE, rank(domain + "/news/" + cut));
            Assert.Equal(UrlRankEum.NOT, rank(domain + "/blog/" + cut));
        }

        [Fact]
        public void KeywordDetectionFollowsTheFirstHopOfTheHighlightedResult()
        {
            // a row as the filter's pattern reads it: the address bare, the target quoted
            using (var site = new TinyProxy(path => "HTTP/1.1 302 Found\r\nLocation: http://www.target.example" + path + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"))
            {
                // The link's address stands bare before target=, with the searched word
                // highlighted in <em>, and the address points at the local server.
                string page = "<ul><li class=\"result layout\" >\n<span>1</span>\n<h3 class=\"c-title t\"><a data-click=\"{&quot;p1&quot;:1}\" http://127.0.0.1:"
                    + site.Port + "/page target=\"_blank\">标题\n<em>甲词</em>尾</a>&nbsp;&nbsp;<span>x</span></li>\n</ul>";
                // The request is passed to the filter as JSON in its third argument.
                Func<string, string, string> detect = (word, url) => new KeyWordDetectionFilter().ParseHtml("baidu", "", JsonHelper.JsonSerializer(new KeywordDetectionRequestInfo("baidu", word, url)), page);
                // The word is highlighted and the first hop redirects to the target, so it
                // succeeds; another target or a word that is not highlighted fails.
                Assert.Equal("Success", detect("甲词", "http://www.target.example/page"));
                Assert.Equal("Fail", detect("甲词", "www.other.example/page"));
                Assert.Equal("Fail", detect("乙词", "www.target.example/page"));
            }
        }
    }
}
