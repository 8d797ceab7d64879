namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// An own site that can apply.
    /// </summary>
    public class LinkApplySite_MySiteUrl
    {
        public string SiteUrl { get; set; }

        public string SiteName { get; set; }

        /// <summary>The application counts as a super application.</summary>
        public bool SuperApply { get; set; }
    }
}
