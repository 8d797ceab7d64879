namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 修改交换关键词[请求]: the anchor of my link on the other site.
    /// </summary>
    public class LinkSiteKeyWordRequestInfo
    {
        public string UserID { get; set; }

        public string SiteUrl { get; set; }

        public string OtherSiteUrl { get; set; }

        public string KeyWord { get; set; }
    }
}
