using System.Collections.Generic;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 我的网站列表[响应]
    /// </summary>
    public class LinkMySiteListResponseInfo
    {
        public int TotalNum { get; set; }

        public List<LinkMySiteItem> SiteList { get; set; }
    }

    /// <summary>
    /// 我的一个网站 (or site page), with its SEO figures
    /// </summary>
    public class LinkMySiteItem
    {
        public string SiteUrl { get; set; }

        public string SiteName { get; set; }

        public string SiteType { get; set; }

        public string LinkType { get; set; }

        public string BaiduRank { get; set; }

        public string LorvarixWordsNum { get; set; }

        public string Baidu_Shoulu { get; set; }

        public string Google_Shoulu { get; set; }

        public string So360_Shoulu { get; set; }

        public string GooglePR { get; set; }

        public int ExportLinkNum { get; set; }

        public int BackLink { get; set; }

        /// <summary>When the SEO figures were last read.</summary>
        public string LastUpdateTime { get; set; }

        /// <summary>Ownership verified.</summary>
        public bool AuthStatus { get; set; }

        /// <summary>Must be verified before it can exchange.</summary>
        public bool MustSiteAuth { get; set; }

        /// <summary>Passed the status check.</summary>
        public bool SiteStatus { get; set; }

        /// <summary>Client-side: an update is running.</summary>
        public bool IsUpdating { get; set; }

        /// <summary>Client-side: a delete is running.</summary>
        public bool IsRemoving { get; set; }
    }
}
