using System;
using System.Collections.Generic;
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
            return CheckLink(LoadPage(pageUrl), linkUrl, anchor);
        }

        /// <summary>CheckLink on a page already read (null when it couldn't be).</summary>
        internal static LinkSiteCheckStatusEnum CheckLink(HtmlDocument document, string linkUrl, string anchor)
        {
            if (document == null)
            {
                return LinkSiteCheckStatusEnum.NETWORKERROR;
            }
            var links = LinksTo(document, linkUrl);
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
            HtmlDocument document = LoadPage(pageUrl);
            HtmlNode link = document == null ? null : LinksTo(document, linkUrl).FirstOrDefault();
            return link == null ? "" : HtmlEntity.DeEntitize(link.InnerText).Trim();
        }

        /// <summary>How many links of the page lead to other hosts than the page's own.</summary>
        internal static int CountExportLinks(HtmlDocument document, string pageUrl)
        {
            string host = DomainHelper.GetUrlHost(WithScheme(pageUrl));
            return document == null ? 0 : (document.DocumentNode.SelectNodes("//a[@href]") ?? Enumerable.Empty<HtmlNode>())
                .Select(a => a.GetAttributeValue("href", ""))
                .Count(href => href.StartsWith("http", StringComparison.OrdinalIgnoreCase) && !string.Equals(DomainHelper.GetUrlHost(href), host, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The page's HTML, or null when it can't be read (status other than 200).</summary>
        internal static HtmlDocument LoadPage(string pageUrl)
        {
            SpiderResponse response = new CustomSpider().Crawl(new SpiderRequest(WithScheme(pageUrl)));
            if (response == null || response.HttpStatusCode != 200 || string.IsNullOrEmpty(response.HtmlCode))
            {
                return null;
            }
            var document = new HtmlDocument();
            document.LoadHtml(response.HtmlCode);
            return document;
        }

        private static List<HtmlNode> LinksTo(HtmlDocument document, string linkUrl)
        {
            string host = DomainHelper.GetUrlHost(WithScheme(linkUrl));
            return (document.DocumentNode.SelectNodes("//a[@href]") ?? Enumerable.Empty<HtmlNode>())
                .Where(a => string.Equals(DomainHelper.GetUrlHost(WithScheme(a.GetAttributeValue("href", ""))), host, StringComparison.OrdinalIgnoreCase))
                .ToList();
        }

        internal static string WithScheme(string url)
        {
            url = (url ?? "").Trim();
            return url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ? url : "http://" + url;
        }
    }
}
