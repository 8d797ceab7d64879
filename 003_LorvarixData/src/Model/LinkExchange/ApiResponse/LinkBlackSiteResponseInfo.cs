using System.Collections.Generic;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 黑名单[响应]: one page of the blacklist and its total.
    /// </summary>
    public class LinkBlackSiteResponseInfo
    {
        public int TotalNum { get; set; }

        public List<LinkBlackSiteItem> SiteList { get; set; }
    }

    public class LinkBlackSiteItem
    {
        public string SiteName { get; set; }

        public string SiteUrl { get; set; }

        public string BlackTime { get; set; }

        /// <summary>Client-side: a removal is under way.</summary>
        public bool IsDeleting { get; set; }
    }
}
