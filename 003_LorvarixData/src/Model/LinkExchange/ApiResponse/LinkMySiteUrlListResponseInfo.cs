/*
 * One entry of the user's site address list: URL and display name only.
 */
namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 我的网站地址
    /// </summary>
    public class LinkMySiteUrlListResponseInfo
    {
        public string SiteUrl { get; set; }

        public string SiteName { get; set; }
    }
}
