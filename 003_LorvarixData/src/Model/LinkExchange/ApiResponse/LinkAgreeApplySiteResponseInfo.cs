using System;
using System.Collections.Generic;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 已同意、待链接上线的交换[响应]: those waiting for my link, or for the partner's.
    /// </summary>
    public class LinkAgreeApplySiteResponseInfo
    {
        public int TotalNum { get; set; }

        public int OtherNum { get; set; }

        public List<LinkAgreeApplySiteItem> LinkList { get; set; } = new List<LinkAgreeApplySiteItem>();
    }

    /// <summary>
    /// 一条已同意的交换. UpLinkStatus and OtherUpLinkStatus are 3 while that side's link is
    /// awaited and 4 once it is seen.
    /// </summary>
    public class LinkAgreeApplySiteItem
    {
        public int ID { get; set; }

        public string ExchangeID { get; set; }

        public string UserID { get; set; }

        public string SiteUrl { get; set; }

        public string MyKeyWord { get; set; }

        public string OtherUserID { get; set; }

        public string OtherSiteUrl { get; set; }

        public string OtherSiteName { get; set; }

        public string OtherKeyWord { get; set; }

        public string OtherQQ { get; set; }

        public string ExchangeType { get; set; }

        public short UpLinkStatus { get; set; }

        public short OtherUpLinkStatus { get; set; }

        public DateTime ApplyTime { get; set; }

        /// <summary>Hours left for the link to go up.</summary>
        public int CountDown { get; set; }

        public string Status { get; set; }

        /// <summary>Client-side: an action on this row is running.</summary>
        public bool Processing { get; set; }
    }
}
