/*
 * Declares the link-monitoring panel as a partial Windows Forms user control implementing
 * Common.IMainFunction; its nested column-name class has no members yet.
 */
using System.Windows.Forms;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Utility.LinkExchange.LinkMonitorResult;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 外链监控
    /// </summary>
    public partial class LinkMonitor : UserControl, Common.IMainFunction
    {
        /// <summary>
        /// 列名常量。
        /// </summary>
        public partial class SiteListColumnName
        {
        }

        /// <summary>
        /// Takes one status string and returns nothing; being private, it is usable only within
        /// LinkMonitor.
        /// </summary>
        private delegate void ShowStatusInfoDelegate(string statusInfo);

        /// <summary>
        /// Takes a single LinkMonitorSiteInfo per call, so results are reported one site at a time.
        /// </summary>
        private delegate void UpdateSiteInfoDelegate(LinkMonitorSiteInfo siteInfo);
    }
}
