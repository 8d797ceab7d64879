namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 加入/移出黑名单[请求]
    /// </summary>
    public class LinkBlackSiteAddRequestInfo
    {
        public string UserID { get; set; }

        public string SiteUrl { get; set; }

        public string SiteName { get; set; }

        /// <summary>True adds the site, false removes it.</summary>
        public bool IsAdd { get; set; }
    }
}
