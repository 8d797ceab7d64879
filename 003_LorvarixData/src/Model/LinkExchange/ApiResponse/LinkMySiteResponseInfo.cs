/*
 * Everything read back about one own site: its identity, its keywords, then its exchange limits
 * and switches.
 */
namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 我的一个网站[响应]: KeyWords joined by ",".
    /// </summary>
    public class LinkMySiteResponseInfo
    {
        public string SiteUrl { get; set; }

        public string SiteName { get; set; }

        public string KeyWords { get; set; }

        // the site's exchange settings, as the add/edit dialog shows them
        public string SiteType { get; set; }
        public string LinkType { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Partner allow-list and exclusion list, each held as one string.
        /// </summary>
        public string ExchangeWhiteListSites { get; set; }
        public string ExcludeSites { get; set; }
        /// <summary>
        /// Weight, mobile weight, outbound-link and index-count limits each come as a Min and Max
        /// pair; the outbound and index pairs list Max first.
        /// </summary>
        public int MinWeight { get; set; }
        public int MaxWeight { get; set; }
        public int MinMobileWeight { get; set; }
        public int MaxMobileWeight { get; set; }
        public int MaxOutLinks { get; set; }
        public int MinOutLinks { get; set; }
        public int MaxIncluded { get; set; }
        public int MinIncluded { get; set; }
        public int ExchangeSumOnline { get; set; }
        public int ExchangeSumDay { get; set; }
        public int ExchangeMode { get; set; }
        public bool IsOnLine { get; set; }
        public bool IsLocked { get; set; }
    }
}
