using System.Collections.Generic;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 交换大厅查询[响应]: one page of sites and the total that match.
    /// </summary>
    public class LinkExchangeCenterResponseInfo
    {
        public List<LinkExchangeCenterItem> SiteList { get; set; }

        public int TotalCount { get; set; }
    }
}
