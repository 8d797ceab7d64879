namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 交换操作[请求]: one action on an exchange. ActionType: -1 cancel my application, 0 agree,
    /// 1 agree with a chosen keyword, 2 my link is up, -2 take the link down (with Reason),
    /// -3 reject, -6 withdraw an expired request.
    /// </summary>
    public class LinkExchangeActionRequestInfo
    {
        public int ID { get; set; }

        public string ExchangeID { get; set; }

        public string UserID { get; set; }

        public int ActionType { get; set; }

        public string SiteUrl { get; set; }

        public string OtherUserID { get; set; }

        public string OtherSiteUrl { get; set; }

        /// <summary>The anchor of the link this side places.</summary>
        public string KeyWord { get; set; }

        public string MyKeyWord { get; set; }

        public string OtherKeyWord { get; set; }

        public string Reason { get; set; }

        /// <summary>Sent by the automatic agree and withdraw loop.</summary>
        public bool IsAuto { get; set; }

        public short UpLinkStatus { get; set; }

        public short OtherUpLinkStatus { get; set; }
    }
}
