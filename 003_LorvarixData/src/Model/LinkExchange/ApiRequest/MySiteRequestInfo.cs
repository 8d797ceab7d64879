/*
 * Selects one site by its URL for a given user, with no paging or filter fields.
 */
namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 我的网站[请求]
    /// </summary>
    public class MySiteRequestInfo
    {
        public string UserID { get; set; }

        public string SiteUrl { get; set; }
    }
}
