namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>网站检查: HasLogin when it is a re-check.</summary>
    public class LinkSiteStatusRequestInfo
    {
        public string UserID { get; set; }
        public string SiteUrl { get; set; }
        public bool HasLogin { get; set; }
        public string ChannelId { get; set; }
    }
}
