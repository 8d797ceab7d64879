namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 申请交换[请求]: my site applies to the other site, wanting the keyword as its anchor.
    /// </summary>
    public class LinkApplyExchangeRequestInfo
    {
        public string UserID { get; set; }

        public string SiteUrl { get; set; }

        public string ApplyKeyWord { get; set; }

        public string OtherUserID { get; set; }

        public string OtherSiteUrl { get; set; }
    }
}
