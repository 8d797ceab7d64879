using System;

namespace Lorvarix.Data.Model.LinkExchange.DBModel
{
    /// <summary>
    /// 申请记录: one application made from this client, counted against the daily limits.
    /// </summary>
    public class LinkSiteApplyLimitInfo
    {
        public string UserID { get; set; }

        /// <summary>The own site that applied.</summary>
        public string SiteUrl { get; set; }

        public string OtherSiteUrl { get; set; }

        public DateTime ApplyTime { get; set; }

        public bool SuperApply { get; set; }
    }
}
