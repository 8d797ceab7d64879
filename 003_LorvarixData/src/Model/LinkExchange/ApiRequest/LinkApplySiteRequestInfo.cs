namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 申请目标网站信息[请求]: the site to apply to, and who asks.
    /// </summary>
    public class LinkApplySiteRequestInfo
    {
        /// <summary>The asking user.</summary>
        public string ApplyUserID { get; set; }

        /// <summary>The target site.</summary>
        public string SiteUrl { get; set; }

        /// <summary>The target site's owner.</summary>
        public string UserID { get; set; }

        public int VipType { get; set; }

        /// <summary>A line describing the target, shown in the batch list.</summary>
        public string Details { get; set; }

        /// <summary>Only own sites of the chosen type.</summary>
        public bool UseFilter { get; set; }
    }
}
