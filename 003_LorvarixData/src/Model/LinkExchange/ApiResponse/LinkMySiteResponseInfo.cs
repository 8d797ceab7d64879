namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 我的一个网站[响应]: KeyWords joined by ",".
    /// </summary>
    public class LinkMySiteResponseInfo
    {
        public string SiteUrl { get; set; }

        public string SiteName { get; set; }

        public string KeyWords { get; set; }
    }
}
