/*
 * One row of the exchange hall list: a site's address, owner and search figures, plus state tied
 * to the asking user. Status depends on who asks, and IsUnavailable and IsRow are row flags the
 * client reads, so neither is a fixed fact of the site. AddTime and UpdateTime are typed dates.
 */
using System;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 交换大厅中的一个网站
    /// </summary>
    public class LinkExchangeCenterItem
    {
        /// <summary>
        /// Applications name the target by Url and UserID, not by this Id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>The site's owner.</summary>
        public string UserID { get; set; }

        public string Url { get; set; }

        public string SiteName { get; set; }

        public string Keywords { get; set; }

        public string Ip { get; set; }

        /// <summary>
        /// One of three separate rank figures here, beside GooglePr and LorvarixPr.
        /// </summary>
        public int Pr { get; set; }

        public int BaiduRank { get; set; }

        public int BaiduIndex { get; set; }

        public int LinkCount { get; set; }

        public int ExportLinkNum { get; set; }

        /// <summary>
        /// Kept as the text received, not parsed, unlike AddTime and UpdateTime.
        /// </summary>
        public string SnapshotDate { get; set; }

        public int OnlineDays { get; set; }

        public string SiteTypeName { get; set; }

        public string LinkTypeName { get; set; }

        public int ExchangeSuccessTimes { get; set; }

        /// <summary>The exchange state with the asking user's site.</summary>
        public string Status { get; set; }

        /// <summary>The subject's domain.</summary>
        public string Domain { get; set; }

        public string Title { get; set; }

        public string Remark { get; set; }

        public int TypeId { get; set; }

        public int Baidu { get; set; }

        public int Sogou { get; set; }

        public int LorvarixPr { get; set; }

        public int GooglePr { get; set; }

        public DateTime AddTime { get; set; }

        public DateTime UpdateTime { get; set; }

        /// <summary>The site takes no applications now.</summary>
        public bool IsUnavailable { get; set; }

        /// <summary>Client-side: ticked in the list.</summary>
        public bool IsRow { get; set; }
    }
}
