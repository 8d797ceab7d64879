using System;
using System.Collections.Generic;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 申请中的交换[响应]: my applications, or the applications to me. OtherNum counts the other
    /// list, shown beside this one.
    /// </summary>
    public class LinkApplyingSiteReponseInfo
    {
        public int TotalNum { get; set; }

        public int OtherNum { get; set; }

        public List<LinkApplyingSiteItem> LinkList { get; set; } = new List<LinkApplyingSiteItem>();
    }

    /// <summary>
    /// 一条申请: SiteUrl is this user's site, Other* the partner's.
    /// </summary>
    public class LinkApplyingSiteItem
    {
        public int ID { get; set; }

        public string ExchangeID { get; set; }

        public string SiteUrl { get; set; }

        public string MyKeyWord { get; set; }

        public string OtherUserID { get; set; }

        public string OtherSiteUrl { get; set; }

        public string OtherSiteName { get; set; }

        /// <summary>The anchor the partner asks for.</summary>
        public string OtherKeyWord { get; set; }

        /// <summary>The anchor chosen when agreeing with a keyword.</summary>
        public string KeyWord { get; set; }

        public string ExchangeType { get; set; }

        public float UserCredit { get; set; }

        public DateTime ApplyTime { get; set; }

        public string Status { get; set; }
    }
}
