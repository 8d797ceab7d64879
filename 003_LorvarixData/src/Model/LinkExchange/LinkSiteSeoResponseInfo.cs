namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>One SEO figure of a site, as the crawler found it.</summary>
    public class LinkSiteSeoResponseInfo
    {
        public string Url { get; set; }
        public SeoDataType RequestType { get; set; }
        public string Result { get; set; }
    }
}
