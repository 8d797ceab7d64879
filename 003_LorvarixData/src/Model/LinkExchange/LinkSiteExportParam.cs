namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>
    /// 导出参数: which list to export, for whom.
    /// </summary>
    public class LinkSiteExportParam
    {
        public LinkSiteExportType ExportType { get; set; }

        public string UserID { get; set; }

        /// <summary>Only this own site; "" for all.</summary>
        public string SiteUrl { get; set; }

        /// <summary>The list's keyword filter; "" for all.</summary>
        public string KeyWord { get; set; }

        public bool IsSitePage { get; set; }
    }
}
