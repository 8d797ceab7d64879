/*
 * Handles the link monitor's toolbar actions. Delete collects the IDs of checked entries in
 * monitorSiteList, asks the user to confirm, and calls LinkMonitorSite.DelSite for the logged-in
 * user. It then reloads the list with DataBind(false). The search button and the Return key reload
 * with DataBind(true).
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string builder = "";
            foreach (LinkMonitorSiteInfo item in monitorSiteList)
            {
                if (!item.IsCheck)
                    continue;

                // Each ID is added with a leading comma, so IDs 3 and 7 give ",3,7".
                builder += "," + item.ID;
            }

            // An empty string means no entry was checked.
            if (builder.Length == 0)
            {
                MessageBox.Show("请先选择要删除的网址。");
                return;
            }

            if (MessageBox.Show("您确认删除已选中的网址吗？", "操作提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Substring(1) drops the leading comma, sending "3,7".
            if (!LinkMonitorSite.DelSite(LoginInfo.CurrentUser.UserID, builder.Substring(1)))
            {
                MessageBox.Show("删除网址失败。");
                return;
            }

            // The list is reloaded only after a successful delete.
            DataBind(false);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataBind(true);
        }

        private void txtSite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                DataBind(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
