/*
 * Collects the edited monitoring settings from the dialog's controls into a new config record for
 * the current user. It saves that record through LinkMonitorConfigHelper and closes the dialog
 * only when the save reports success.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility.LinkExchange;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkMonitorSeting
    {
        private void button_AllSel_Click(object sender, EventArgs e)
        {
            checkBox_All.Checked = true;
        }

        private void button_AllUnSel_Click(object sender, EventArgs e)
        {
            checkBox_All.Checked = false;
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // Writes the watched sites as comma-separated IDs, e.g. IDs 3 and 7 give "3,7", which
            // is the format InitData splits and parses when the dialog opens.
            var sites = string.Join(",", monitorSiteList.ConvertAll(o => o.ID.ToString()));

            var configInfo = new LinkMonitorConfigInfo();
            configInfo.UserID = LoginInfo.CurrentUser.UserID;
            configInfo.MonitorByTip = radioButton_Mail.Checked;
            configInfo.MonitorStatus = checkBox_Status.Checked;
            configInfo.Mail = textBox_SendMail4Tip.Text.Trim();
            configInfo.MaxThreadNum = (int)numericUpDown_Interval.Value;
            configInfo.BR = (int)numericUpDown_BR.Value;
            configInfo.MonitorBR = checkBox_BR.Checked;
            configInfo.MonitorByDay = radioButton_Day.Checked;
            configInfo.MonitorInterval = (int)numericUpDown_RefeshTime.Value;
            // The check items are always saved as an empty string.
            configInfo.MonitorItems = "";
            configInfo.MonitorSites = sites;

            var result = LinkMonitorConfigHelper.UpdateLinkMonitorConfig(configInfo);
            // On a false result nothing is shown and the dialog stays open with its edits.
            if (result)
            {
                WinCommon.MessageExUtil.ShowTips("监控设置成功");

                this.Close();
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
