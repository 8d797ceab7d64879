/*
 * Request body holding just a user ID and the site URL it acts on.
 */
namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    public class LinkSiteDelRequestInfo
    {
        public string UserID { get; set; }
        public string SiteUrl { get; set; }
    }
}
