/*
 * Loads the logged-in user's link-monitor settings into the form's controls and saves edited
 * settings back. InitInfo takes the object from GetMonitorConfig and sorts sites into two list
 * boxes. It matches stored IDs against lstAllSite, so that list must be filled first.
 * UpdateMonitorConfig builds a new config from its arguments and current control values and
 * returns the helper's result, which ShowSaveResult acts on.
 */
using System;
using System.Windows.Forms;
using CCWin;
using WinCommon;
using Lorvarix.Data.Model;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 友链监控设置
    /// </summary>
    public partial class LinkMonitorSeting : CCSkinMain
    {
        /// <summary>
        /// 读取当前用户的监控配置
        /// </summary>
        /// <returns></returns>
        private LinkMonitorConfigInfo GetMonitorConfig()
        {
            // The config is looked up by the current user's ID only.
            return LinkMonitorConfigHelper.GetLinkMonitorConfig(LoginInfo.CurrentUser.UserID);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitInfo(LinkMonitorConfigInfo configInfo)
        {
            if (configInfo.MonitorByDay)
                this.rbMonitorByDay.Checked = true;
            else
            {
                // The interval is loaded only in non-daily mode, so daily mode leaves
                // nudMonitorInterval at whatever it already held.
                this.rbMonitorByEverytime.Checked = true;
                this.nudMonitorInterval.Value = configInfo.MonitorInterval;
            }
            this.nudMaxThreadNum.Value = configInfo.MaxThreadNum;

            if (configInfo.MonitorStatus)
                this.cbMonitorStatus.Checked = true;
            if (configInfo.MonitorBR)
                this.cbMonitorBR.Checked = true;
            if (configInfo.MonitorByTip)
                this.rbMonitorByTip.Checked = true;
            else
                this.rbMonitorByMail.Checked = true;

            this.txtMail.Text = configInfo.Mail;
            // BR is cast to decimal because NumericUpDown.Value is decimal, and a value outside
            // the control's Minimum and Maximum throws.
            this.nudBR.Value = (decimal)configInfo.BR;

            if (!string.IsNullOrEmpty(configInfo.MonitorSites))
            {
                // MonitorSites holds comma-separated site IDs, e.g. "3,7" marks sites 3 and 7. IDs
                // not found in lstAllSite are skipped, and a non-numeric entry makes int.Parse
                // throw.
                string[] arr = configInfo.MonitorSites.Split(',');
                for (int i = 0; i < arr.Length; i++)
                {
                    var n = new { id = arr[i] };

                    var s = this.lstAllSite.Find((x) => x.ID == int.Parse(n.id));
                    if (s != null)
                        this.lstMonitorSite.Add(s);
                }
            }

            // Each known site lands in exactly one list box, shown as its ID, "----", then
            // OtherSite.
            foreach (var info in this.lstAllSite)
            {
                if (this.lstMonitorSite.Find((x) => x.ID == info.ID) != null)
                    this.lbMonitorSite.Items.Add(info.ID + "----" + info.OtherSite);
                else
                    this.lbAllSite.Items.Add(info.ID + "----" + info.OtherSite);
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        private bool UpdateMonitorConfig(int hours, bool monitorByDay, int maxThreadNum, bool monitorByTip, string sites)
        {
            LinkMonitorConfigInfo info = new LinkMonitorConfigInfo();
            info.MonitorInterval = hours;
            info.MonitorByDay = monitorByDay;
            // The decimal is turned into text and parsed as int, so a whole value like 5 becomes
            // 5.
            info.BR = int.Parse(this.nudBR.Value.ToString());
            // MonitorItems is always saved empty.
            info.MonitorItems = "";
            info.UserID = LoginInfo.CurrentUser.UserID;
            info.MonitorStatus = this.cbMonitorStatus.Checked;
            info.MonitorBR = this.cbMonitorBR.Checked;
            info.MaxThreadNum = maxThreadNum;
            info.Mail = this.txtMail.Text.Trim();
            info.MonitorByTip = monitorByTip;
            info.MonitorSites = sites;
            bool result = LinkMonitorConfigHelper.UpdateLinkMonitorConfig(info);

            return result;
        }
        /// <summary>
        /// 保存结果
        /// </summary>
        private void ShowSaveResult(bool result)
        {
            // On failure nothing is shown and the form stays open.
            if (result)
            {
                MessageExUtil.ShowTips("保存成功。");
                this.Close();
            }
        }
    }
}
