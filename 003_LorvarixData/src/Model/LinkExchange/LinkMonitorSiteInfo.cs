using System;

namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>
    /// 监控的友情链接: my site's link on the other site (and the other's on mine), and what the
    /// last check found.
    /// </summary>
    public class LinkMonitorSiteInfo
    {
        public int ID { get; set; }

        public string UserID { get; set; }

        public string GroupCode { get; set; }

        public string MySite { get; set; }

        public string MyKeyword { get; set; }

        public string OtherSite { get; set; }

        public string OtherKeyword { get; set; }

        /// <summary>Client-side: ticked in the list.</summary>
        public bool IsCheck { get; set; }

        /// <summary>Baidu weight of the other site.</summary>
        public int BR { get; set; }

        /// <summary>The check's result.</summary>
        public string Status { get; set; }

        /// <summary>Links the other page points out with.</summary>
        public int ExportLink { get; set; }

        public DateTime UpdateTime { get; set; }
    }
}
