/*
 * Builds a pipe-separated list of the checked sites, then passes it through three gates in order:
 * an empty check, a yes/no prompt, and an exact match against the stored LogMonitorUrl. Only then
 * does it call SetFunState(false). The stop button and Return call SetFunState(true) with no
 * checks.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.BLL;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility;
using WinCommon;
using WinCommon.Controls;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        private void btnGet_Click(object e, EventArgs g)
        {
            string a = "";
            foreach (LinkMonitorSiteInfo siteInfo in CdABo9RLws)
            {
                if (!siteInfo.IsChecked) continue;
                // The first checked site goes in without a separator, so there is no leading pipe;
                // checked sites a and b give "a|b".
                if (string.IsNullOrEmpty(a)) a += (siteInfo.Site);
                else a += ("|" + siteInfo.Site);
            }

            if (string.IsNullOrEmpty(a))
            {
                MessageBox.Show(Messages.ProductMonitor_DetectSiteNotEmpty);
                return;
            }

            if (MessageBox.Show(
                    Messages.ProductMonitor_SameMonitoringUrl,
                    Messages.Confirm, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // The comparison is exact and order-sensitive, so the same sites in another order
            // count as changed.
            if (SysSettingsManager.Settings.LogMonitorUrl != a)
            {
                MessageBox.Show(Messages.ProductMonitor_MonitorSiteChanged);
                return;
            }

            SetFunState(false);
        }

        private void btnStop_Click(object e, EventArgs g)
        {
            SetFunState(true);
        }

        private void txtUrl_KeyDown(object e, KeyEventArgs g)
        {
            if (g.KeyCode == Keys.Return)
                SetFunState(true);
        }

        protected override void Dispose(bool disposing)
        {
            // The held component is released only when disposing is true, not on the finalizer
            // path.
            if (disposing && SAFBCJYCl6 != null)
            {
                SAFBCJYCl6.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
