namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 链接监控列表[请求]: one page of monitored links; the text fields filter (any of them
    /// containing the text).
    /// </summary>
    public class LinkMonitorRequestInfo
    {
        /// <summary>The one link to check, when the request queues a check.</summary>
        public int ID { get; set; }

        public int StartIndex { get; set; }

        public int PageSize { get; set; }

        public string UserID { get; set; }

        /// <summary>The group; "" or "all" for every group.</summary>
        public string GroupCode { get; set; }

        public string MySite { get; set; }

        public string MyKeyword { get; set; }

        public string OtherSite { get; set; }

        public string OtherKeyword { get; set; }
    }
}
