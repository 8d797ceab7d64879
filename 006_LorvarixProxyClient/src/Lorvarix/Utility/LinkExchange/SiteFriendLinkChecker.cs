using System;
using System.Linq;
using HtmlAgilityPack;
using Lorvarix.Data.Model.LinkExchange;
using WinCommon.Crawler;
using WinCommon.Util;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>
    /// 友情链接检查: fetches a page and looks there for a link to a site, with its anchor.
    /// </summary>
    public static class SiteFriendLinkChecker
    {
        /// <summary>
        /// Checks that pageUrl holds a link to linkUrl's host whose text is anchor (any text when
        /// anchor is empty): SUCCESS, NOLINK, LINKANCHORMISMATCH, or NETWORKERROR when the page
        /// can't be read.
        /// </summary>
        public static LinkSiteCheckStatusEnum CheckLink(string pageUrl, string linkUrl, string anchor)
        {
            SpiderResponse response = new CustomSpider().Crawl(new SpiderRequest(WithScheme(pageUrl)));
            if (response == null || response.HttpStatusCode != 200 || string.IsNullOrEmpty(response.HtmlCode))
            {
                return LinkSiteCheckStatusEnum.NETWORKERROR;
            }
            string host = DomainHelper.GetUrlHost(WithScheme(linkUrl));
            var document = new HtmlDocument();
            document.LoadHtml(response.HtmlCode);
            var links = (document.DocumentNode.SelectNodes("//a[@href]") ?? Enumerable.Empty<HtmlNode>())
                .Where(a => string.Equals(DomainHelper.GetUrlHost(WithScheme(a.GetAttributeValue("href", ""))), host, StringComparison.OrdinalIgnoreCase))
                .ToList();
            if (links.Count == 0)
            {
                return LinkSiteCheckStatusEnum.NOLINK;
            }
            if (!string.IsNullOrEmpty(anchor) && !links.Any(a => HtmlEntity.DeEntitize(a.InnerText).Trim() == anchor.Trim()))
            {
                return LinkSiteCheckStatusEnum.LINKANCHORMISMATCH;
            }
            return LinkSiteCheckStatusEnum.SUCCESS;
        }

        /// <summary>
        /// The text of the link to linkUrl's host on pageUrl, or "" when the page can't be read
        /// or holds no such link.
        /// </summary>
        public static string CheckLinkAnchorName(string pageUrl, string linkUrl)
        {
            SpiderResponse response = new CustomSpider().Crawl(new SpiderRequest(WithScheme(pageUrl)));
            if (response == null || response.HttpStatusCode != 200 || string.IsNullOrEmpty(response.HtmlCode))
            {
                return "";
            }
            string host = DomainHelper.GetUrlHost(WithScheme(linkUrl));
            var document = new HtmlDocument();
            document.LoadHtml(response.HtmlCode);
            HtmlNode link = (document.DocumentNode.SelectNodes("//a[@href]") ?? Enumerable.Empty<HtmlNode>())
                .FirstOrDefault(a => string.Equals(DomainHelper.GetUrlHost(WithScheme(a.GetAttributeValue("href", ""))), host, StringComparison.OrdinalIgnoreCase));
            return link == null ? "" : HtmlEntity.DeEntitize(link.InnerText).Trim();
        }

        internal static string WithScheme(string url)
        {
            url = (url ?? "").Trim();
            return url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ? url : "http://" + url;
        }
    }
}
