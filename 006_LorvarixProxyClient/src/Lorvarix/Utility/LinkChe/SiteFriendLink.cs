using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using Lorvarix.Utility.LinkExchange;
using WinCommon.Util;

namespace Lorvarix.Utility.LinkChe
{
    /// <summary>The page to read the links of.</summary>
    public class LinkCheThreadInfo
    {
        public string Url { get; set; }
    }

    /// <summary>One link of a page: its address and its text ("[图片]" for an image).</summary>
    public class LinkChe_HrefInfo
    {
        public string Href { get; set; }
        public string Anchor { get; set; }
    }

    /// <summary>The page's status and the links to other sites found on it.</summary>
    public class LinkChe_FriendLinkInfo
    {
        public int HttpStatusCode { get; set; }
        public List<LinkChe_HrefInfo> HrefList { get; set; } = new List<LinkChe_HrefInfo>();
    }

    /// <summary>友情链接获取: reads a page and lists its links to other hosts.</summary>
    public static class SiteFriendLink
    {
        public static LinkChe_FriendLinkInfo GetFriendLink(LinkCheThreadInfo threadInfo)
        {
            string url = SiteFriendLinkChecker.WithScheme(threadInfo.Url);
            HtmlDocument document = SiteFriendLinkChecker.LoadPage(url);
            var info = new LinkChe_FriendLinkInfo { HttpStatusCode = document == null ? 0 : 200 };
            if (document == null)
            {
                return info;
            }
            string host = DomainHelper.GetUrlHost(url);
            foreach (HtmlNode a in document.DocumentNode.SelectNodes("//a[@href]") ?? Enumerable.Empty<HtmlNode>())
            {
                string href = a.GetAttributeValue("href", "");
                string target = DomainHelper.GetUrlHost(href);
                if (string.IsNullOrEmpty(target) || string.Equals(target, host, System.StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string anchor = HtmlEntity.DeEntitize(a.InnerText).Trim();
                info.HrefList.Add(new LinkChe_HrefInfo { Href = href, Anchor = anchor.Length == 0 && a.SelectSingleNode(".//img") != null ? "[图片]" : anchor });
            }
            return info;
        }
    }
}
