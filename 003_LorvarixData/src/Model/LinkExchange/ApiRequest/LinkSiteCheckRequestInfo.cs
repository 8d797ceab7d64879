namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 友链检查[请求]: fetch OtherLink, the partner's page, and look there for a link to MyDomain
    /// whose anchor is IdonLink.
    /// </summary>
    public class LinkSiteCheckRequestInfo
    {
        public string MyLink { get; set; }

        public string MyDomain { get; set; }

        public string OtherLink { get; set; }

        public string OtherDomian { get; set; }

        /// <summary>The anchor the partner's link must carry.</summary>
        public string IdonLink { get; set; }

        public int ExchangeChannel { get; set; }
    }
}
