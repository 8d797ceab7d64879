/*
 * Declares two enums whose explicit values start at one, so a default zero matches no member.
 */
namespace WinCommon.Crawler
{
    public enum CrawlDataType
    {
        GooglePR = 1,
        BaiduShouLu = 2,
        BaiduSnapShot = 3,
        BaiduPR = 4,
        BackLink = 5
    }

    public enum SpiderType
    {
        Normal = 1,
        BaiduSpider = 2,
        GoogleSpider = 3
    }
}
