namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>One page entered for a site.</summary>
    public class LinkAddSitePageInfo
    {
        public string PageUrl { get; set; }
        public string PageName { get; set; }
        public string PageKeyWords { get; set; }
    }
}
