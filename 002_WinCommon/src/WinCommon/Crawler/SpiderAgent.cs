namespace WinCommon.Crawler
{
    /// <summary>
    /// User-Agent of the crawler.
    /// </summary>
    public static class SpiderAgent
    {
        public static string Normal = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/45.0.2454.101 Safari/537.36";
    }

    /// <summary>
    /// Robot names that robots.txt groups are matched against.
    /// </summary>
    public static class Baidu_GoogleSpiderName
    {
        public static string BaiduSpider = "Baiduspider";

        public static string GoogleSpider = "Googlebot";
    }
}
