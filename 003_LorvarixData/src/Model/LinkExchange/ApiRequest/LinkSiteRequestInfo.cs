namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 网站列表[请求]: one page of a list (own sites, exchanges, blacklist …).
    /// </summary>
    public class LinkSiteRequestInfo
    {
        public string UserID { get; set; }

        /// <summary>Only this own site; "" for all.</summary>
        public string SiteUrl { get; set; }

        /// <summary>Filter text.</summary>
        public string KeyWord { get; set; }

        /// <summary>Which list to load.</summary>
        public string RequestType { get; set; }

        /// <summary>"true"/"false": site pages instead of sites.</summary>
        public string IsSitePage { get; set; }

        /// <summary>Zero-based row offset.</summary>
        public int StartIndex { get; set; }

        public int PageSize { get; set; }
    }
}
