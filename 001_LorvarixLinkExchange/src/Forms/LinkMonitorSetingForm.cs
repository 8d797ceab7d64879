/*
 * Reads the current user's saved monitoring config into the dialog's controls and turns its
 * comma-separated site IDs back into records from siteList. It then splits every known site
 * between the watched and available list boxes.
 */
using System;
using Lorvarix.Data.Model;
using Lorvarix.Utility;
using CCWin;
using System.Windows.Forms;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Enum;
using Lorvarix.Data.Model.LinkExchange;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkMonitorSeting : CCSkinMain
    {
        public void InitData()
        {
            var configInfo =
                LinkMonitorConfigHelper.GetLinkMonitorConfig(LoginInfo.CurrentUser.UserID);
            // In day mode the refresh-time box keeps its existing value; the stored interval is
            // loaded only in interval mode.
            if (configInfo.MonitorByDay)
            {
                radioButton_Day.Checked = true;
            }
            else
            {
                radioButton_HasPass.Checked = true;
                numericUpDown_RefeshTime.Value = configInfo.MonitorInterval;
            }

            numericUpDown_Interval.Value = configInfo.MaxThreadNum;

            // These checkboxes are only ever set, never cleared, so a false setting leaves
            // whatever state they already had.
            if (configInfo.MonitorStatus)
                checkBox_Status.Checked = true;
            if (configInfo.MonitorBR)
            {
                checkBox_BR.Checked = true;
            }

            if (configInfo.MonitorByTip)
            {
                radioButton_Mail.Checked = true;
            }
            else
            {
                radioButton_NoMail.Checked = true;
            }
            textBox_SendMail4Tip.Text = configInfo.Mail;
            // NumericUpDown throws an exception for values outside its Minimum and Maximum.
            numericUpDown_BR.Value = configInfo.BR;

            if (!string.IsNullOrEmpty(configInfo.MonitorSites))
            {
                var sites = configInfo.MonitorSites.Split(',');
                for (var i = 0; i < sites.Length; i++)
                {
                    // IDs with no matching record are skipped, so "3,7" with only site 3 known
                    // yields one watched site; a non-numeric entry makes int.Parse throw.
                    var info = siteList.Find(o =>
                    {
                        return o.ID == int.Parse(sites[i]);
                    });

                    if (info != null)
                        monitorSiteList.Add(info);
                }
            }

            foreach (var info in siteList)
            {
                // Each site lands in exactly one of the two lists.
                if (monitorSiteList.Find(o => o.ID == info.ID) != null)
                    listBox_MonitorSites.Items.Add(info.ID + "(" + info.OtherSite);
                else
                    listBox_AllSites.Items.Add(info.ID + "(" + info.OtherSite);
            }
        }
    }
}
