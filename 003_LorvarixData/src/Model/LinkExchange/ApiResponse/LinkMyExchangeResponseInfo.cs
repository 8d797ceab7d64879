using System;
using System.Collections.Generic;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 我的交换列表[响应]
    /// </summary>
    public class LinkMyExchangeResponseInfo
    {
        public int TotalNum { get; set; }

        public List<LinkMyExchangeItem> SiteList { get; set; }
    }

    /// <summary>
    /// 一条交换
    /// </summary>
    public class LinkMyExchangeItem
    {
        public int ID { get; set; }

        public string ExchangeID { get; set; }

        /// <summary>My site in the exchange.</summary>
        public string MyUrl { get; set; }

        public string MyKeyWord { get; set; }

        public string OtherUserID { get; set; }

        public string OtherSiteUrl { get; set; }

        public string OtherSiteName { get; set; }

        public string OtherKeyWord { get; set; }

        public string OtherQQ { get; set; }

        /// <summary>2 finished, -2 taken down.</summary>
        public int Status { get; set; }

        public string Reason { get; set; }

        public string ExchangeTime { get; set; }

        /// <summary>Client-side: a link check is running.</summary>
        public bool IsChecking { get; set; }

        /// <summary>Client-side: when the partner's link was last checked, and what was found.</summary>
        public DateTime LastCheckTime { get; set; }

        public LinkSiteCheckStatusEnum CheckStatus { get; set; }

        /// <summary>The link check's view: my site, its domain, the partner's page, and my anchor there.</summary>
        public string MyLink => MyUrl;

        public string MyDomain => WinCommon.Util.DomainHelper.GetUrlHost(MyUrl);

        public string OtherLink => OtherSiteUrl;

        public string OtherDomain => WinCommon.Util.DomainHelper.GetUrlHost(OtherSiteUrl);

        public string OperateLink => MyKeyWord;
    }
}
