using System.Collections.Generic;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 申请目标网站信息[响应]: the target site and the own sites that may apply to it.
    /// </summary>
    public class LinkApplySiteResponseInfo
    {
        public string SiteUrl { get; set; }

        public string SiteName { get; set; }

        /// <summary>The target site's owner.</summary>
        public string UserID { get; set; }

        public string Remark { get; set; }

        public int BaiduRank { get; set; }

        public int ExchangeSuccessTimes { get; set; }

        public List<LinkApplySite_MySiteUrl> MyUrlList { get; set; }
    }
}
