/*
 * Backs a settings form for automatic link monitoring. On load it starts background work for the
 * browser-driver check, the site-saving work and loading saved settings into the controls. Sites
 * move between two list boxes, each entry written as "url-groupId". The sites on the right are
 * kept in checkSiteList. On save, the scheduling mode, hour count, thread count and optional match
 * text are read on the UI thread. They are handed with the comma-joined site URLs to
 * SaveMonitorConfig in a delegate. Each background step goes through AsyncMethodInvokeHelper with
 * a work delegate and a UI delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;

using WinCommon.FormHelper;
using WinCommon.Util;
using Lorvarix.SEO.CustomControl;

using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Dal.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Properties;
using Lorvarix.Utility.Common;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkMonitorSeting : CCWin.CCSkinMain
    {
        #region Private
        /// <summary>
        /// 任务组的集合保存
        /// </summary>
        private List<LinkMonitorGroupInfo> linkMonitorGroupInfoList = new List<LinkMonitorGroupInfo>();
        /// <summary>
        /// 任务组中的站点集合
        /// </summary>
        private List<LinkMonitorSiteInfo> allSiteList = new List<LinkMonitorSiteInfo>();
        /// <summary>
        /// Sites the user has moved into unselectedlist. SaveMonitorSite joins their SiteLinkUrl
        /// values. GetGroupSiteList matches against it by URL alone to decide which box each site
        /// lands in.
        /// </summary>
        private List<LinkMonitorSiteInfo> checkSiteList = new List<LinkMonitorSiteInfo>();
        /// <summary>
        /// GetGroupSiteList rebuilds the two list boxes only while this is true; when it is false,
        /// a group change leaves them as they are.
        /// </summary>
        private bool GroupRefresh;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown maxThreadNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown checkNums;
        private System.Windows.Forms.RadioButton checkTime;
        private System.Windows.Forms.RadioButton checkDays;
        private System.Windows.Forms.Label label6;
        private Lorvarix.SEO.CustomControl.CustomLinkLabel linkLabel1;
        private System.Windows.Forms.Label label7;
        private CCWin.SkinControl.SkinButton monitorSiteInfoBtn;
        private CCWin.SkinControl.SkinCheckBox siteAssistCheck;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown monitorDays;
        private System.Windows.Forms.ComboBox grouplist;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox selectedlist;
        private System.Windows.Forms.ListBox unselectedlist;
        private CCWin.SkinControl.SkinButton SelectAllbtn;
        private CCWin.SkinControl.SkinButton Selectbtn;
        private CCWin.SkinControl.SkinButton UnselectBtn;
        private CCWin.SkinControl.SkinButton UnselectAllbtn;
        private System.Windows.Forms.RadioButton tipCheck;
        private System.Windows.Forms.RadioButton monitorByImg;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tipText;
        private System.Windows.Forms.Label label8;
        private CCWin.SkinControl.SkinCheckBox ieDriverChk;
        #endregion
        #region Init
        /// <summary>
        /// InitializeComponent must run first, because every later call here reads or writes
        /// designer-created controls.
        /// </summary>
        public LinkMonitorSeting()
        {
            InitializeComponent();
            TaskMonitoringInit(1);
            FormClosingInit();
            SkinHelper.SetButtonSkin(monitorSiteInfoBtn);
        }

        /// <summary>
        /// A status of 1 refreshes the plugin labels and enables the link. Any other value only
        /// disables the link and leaves statusLabel showing whatever it already had.
        /// </summary>
        public void TaskMonitoringInit(int status)
        {
            if (status == 1)
            {
                ShowPluginStatus();
                linkLabel1.Enabled = true;
            }
            else
            {
                linkLabel1.Enabled = false;
            }
        }

        private void ShowPluginStatus()
        {
            // Codes 0 and 1 share the not-installed text. Any code other than 0, 1 or 2 leaves
            // both labels with their designer text. linkLabel1.Text doubles as state: the click
            // handler switches on these exact strings, so any edit here must be mirrored there.
            switch (LinkExchangeData.GetPluginStatus())
            {
                case 0:
                case 1:
                    statusLabel.Text = "您暂时没有安装爱站监测插件";
                    linkLabel1.Text = "解压WebDriver到浏览器目录";
                    statusLabel.ForeColor = Color.Red;
                    break;
                case 2:
                    statusLabel.Text = "监测插件已安装";
                    linkLabel1.Text = "权限错误，FireFox解压到D:\\aizhandata\\fx\\";
                    statusLabel.ForeColor = Color.Green;
                    break;
            }
        }
        #endregion
        #region Ctrl Event
        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinkMonitorSeting_Load(object sender, EventArgs e)
        {
            // Each of these calls only starts its own helper and returns, so the three pieces of
            // work are launched in this order but not awaited here.
            BrowserProc();
            SaveSiteProc();
            InitFormData();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string whls = null;
            Process p = null;
            // The link's current caption picks the action. A caption matching neither case falls
            // to default, starts no process and changes nothing.
            string type = linkLabel1.Text;

            switch (type)
            {
                case "解压WebDriver到浏览器目录":
                    p = RunAsHelper.Run(RunAsTool.CommandEnum.FirefoxOpenPath, ref whls);
                    if (null != p)
                    {
                        // Waits up to 30 * 1000 = 30,000 ms. If the process has not exited by
                        // then, the labels keep their old text, so the link still offers the same
                        // action.
                        if (true == p.WaitForExit(30 * 1000))
                        {
                            linkLabel1.Text = "权限错误，FireFox解压到D:\\aizhandata\\fx\\";
                            statusLabel.Text = "监测插件已安装";
                            statusLabel.ForeColor = Color.Green;
                        }
                    }
                    else
                    {
                        statusLabel.Text = "状态检测:权限错误，用管理员身份打开爱站工具";
                        statusLabel.ForeColor = Color.Red;
                        // A null process means the elevated command could not be started. Here the
                        // user is asked to rerun as administrator, while the other branch shows
                        // the whls text filled in by RunAsHelper.Run.
                        MessageBox.Show("插件安装失败，请以管理员身份运行程序");
                    }
                    break;
                case "权限错误，FireFox解压到D:\\aizhandata\\fx\\":
                    p = RunAsHelper.Run(RunAsTool.CommandEnum.UnZipWebDriverOther, ref whls);
                    if (null != p)
                    {
                        if (true == p.WaitForExit(30 * 1000))
                        {
                            // This swaps the labels back to the not-installed captions, so the
                            // link toggles between its two actions after each completed run.
                            linkLabel1.Text = "解压WebDriver到浏览器目录";
                            statusLabel.Text = "您暂时没有安装爱站监测插件";
                            statusLabel.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        MessageBox.Show(whls);
                    }
                    break;
                default:
                    break;
            }
            // Both branches leave p null when nothing was started, so only a real process is
            // disposed.
            if (null != p)
            {
                p.Dispose();
            }
        }
        private void monitorSiteInfoBtn_Click(object sender, EventArgs e)
        {
            SaveMonitorSite();
        }
        #endregion
        #region List control
        /// <summary>
        /// With isSelectedAll set, this returns every entry of selectedlist; otherwise it returns
        /// only the highlighted ones. Either way, each result is the entry's "url-groupId" text.
        /// </summary>
        private List<string> GetSelectedList(bool isSelectedAll)
        {
            List<string> result = new List<string>();
            if (isSelectedAll)
            {
                for (int i = 0; i < selectedlist.Items.Count; i++)
                {
                    result.Add(selectedlist.Items[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < selectedlist.SelectedItems.Count; i++)
                {
                    result.Add(selectedlist.SelectedItems[i].ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// Moves each given entry from selectedlist to unselectedlist and records its site in
        /// checkSiteList. The list box and checkSiteList change together, so the chosen box and the
        /// saved set stay in step.
        /// </summary>
        private void SelectedItemToSelected(List<string> moveitem)
        {
            foreach (var item in moveitem)
            {
                // List items have the form "url-groupId", as built in GetGroupSiteList. The site
                // is looked up in allSiteList by building that same text from each entry.
                string[] strTimeArr = item.Split('-');
                LinkMonitorSiteInfo linkMonitorSiteInfo = allSiteList.Find(m => (m.SiteLinkUrl + "-" + m.LinkMonitorGroupId.ToString()) == item);
                //加到右侧列表
                checkSiteList.Add(linkMonitorSiteInfo);
                //移动列表框
                unselectedlist.Items.Add(item);
                selectedlist.Items.Remove(item);
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// 保存配置
        /// </summary>
        private void SaveMonitorSite()
        {
            try
            {
                bool isMonitorByDay = false;
                int hours = 24;
                // By-day mode always saves 24 hours. Otherwise the hour count comes from
                // checkNums, so a value of 6 saves hours = 6. If the value's text carried a
                // fractional part, int.Parse would throw and the catch below would show the
                // failure.
                if (checkDays.Checked)
                {
                    isMonitorByDay = true;
                    hours = 24;
                }
                else
                {
                    isMonitorByDay = false;
                    hours = int.Parse(checkNums.Value.ToString());
                }
                int maxThreadNum = 5;
                // The local variable shadows the NumericUpDown field of the same name, so this. is
                // needed to reach the control.
                maxThreadNum = int.Parse(this.maxThreadNum.Value.ToString());
                bool isKeyMonitor = false;
                if (tipCheck.Checked)
                {
                    isKeyMonitor = true;
                    // Whitespace-only text is rejected like empty text. The early return comes
                    // before any background work starts, so nothing is saved.
                    if (tipText.Text.Trim() == "")
                    {
                        MessageBox.Show("请输入匹配字符");
                        tipText.Focus();
                        return;
                    }
                }
                else
                {
                    isKeyMonitor = false;
                }
                string sites = "";
                // Builds a comma list without a leading comma: two sites "a.com" and "b.com" give
                // "a.com,b.com", and an empty checkSiteList gives "".
                foreach (LinkMonitorSiteInfo siteInfo in checkSiteList)
                {
                    if ((sites.Length == 0))
                    {
                        sites = (sites + siteInfo.SiteLinkUrl);
                    }
                    else
                    {
                        sites = (sites + ("," + siteInfo.SiteLinkUrl));
                    }
                }
                // Every value is read from the controls before this point and captured as a local,
                // so the delegate does not touch controls itself. The locals are not reassigned
                // after capture.
                MethodInvoker del1 = new MethodInvoker(delegate
                {
                    SaveMonitorConfig(sites, isMonitorByDay, hours, maxThreadNum, isKeyMonitor);
                });
                MethodInvoker del2 = new MethodInvoker(delegate
                {

                });
                //执行线程，更新界面
                AsyncMethodInvokeHelper helper = new AsyncMethodInvokeHelper(del1, del2, this);
                // The try only covers building and starting the helper; the save runs inside del1
                // once started.
                helper.BeginInvoke();
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.ToString());
            }
        }
        /// <summary>
        /// 初始化自动监测
        /// </summary>
        private void InitFormData()
        {
            try
            {
                // The settings object used below is a newly constructed LinkMonitorConfigInfo, so
                // the controls get whatever values its constructor leaves.
                LinkMonitorConfigInfo LinkMonitorInfo = null;
                if ((LinkMonitorInfo == null))
                {
                    LinkMonitorInfo = new LinkMonitorConfigInfo();
                }

                MethodInvoker del1 = new MethodInvoker(delegate
                {

                });
                // Control assignments sit in del2, the delegate paired with the UI update.
                MethodInvoker del2 = new MethodInvoker(delegate
                {
                    if (LinkMonitorInfo != null)
                    {
                        if (LinkMonitorInfo.MonitorByDay)
                        {
                            checkDays.Checked = true;
                            monitorDays.Value = 1;
                        }
                        else
                        {
                            checkTime.Checked = true;
                            // When the check is not by day, the saved hour count is written into
                            // checkNums. Assigning a NumericUpDown value outside its
                            // Minimum..Maximum range throws ArgumentOutOfRangeException.
                            checkNums.Value = (decimal)LinkMonitorInfo.Hours;
                        }

                        // NumericUpDown.Value throws ArgumentOutOfRangeException when the value
                        // falls outside the control's Minimum..Maximum range, same as for
                        // checkNums.
                        this.maxThreadNum.Value = (decimal)LinkMonitorInfo.MaxThreadNum;
                        // A false MonitorByTip leaves tipCheck and tipText as the designer set
                        // them.
                        if (LinkMonitorInfo.MonitorByTip)
                        {
                            tipCheck.Checked = true;
                            tipText.Text = LinkMonitorInfo.MonitorTipText;
                        }
                    }
                });
                //执行线程，更新界面
                AsyncMethodInvokeHelper helper = new AsyncMethodInvokeHelper(del1, del2, this);
                helper.BeginInvoke();
            }
            catch (Exception ex)
            {
                MessageBox.Show("自动监测信息，加载异常，请检查日志提交技术：" + ex.ToString());
            }
        }

        //保存自动监测站点线程处理
        private void SaveSiteProc()
        {
            try
            {
                string errMsg = "";
                // SaveSiteWork runs as the work delegate, with an empty UI delegate.
                MethodInvoker del1 = new MethodInvoker(SaveSiteWork);
                MethodInvoker del2 = new MethodInvoker(delegate
                {

                });
                //执行线程，更新界面
                AsyncMethodInvokeHelper helper = new AsyncMethodInvokeHelper(del1, del2, this);
                helper.BeginInvoke();
            }
            catch (Exception ex)
            {
                MessageBox.Show("" + ex.ToString());
            }
        }
        //浏览器检测线程
        private void BrowserProc()
        {
            try
            {
                // The work delegate and the UI delegate each call GetIEDriverStatus(true), the
                // second on a newly created controller.
                LinkMonitorController ftplicCtrl = new LinkMonitorController();
                MethodInvoker del1 = new MethodInvoker(delegate
                {
                    ftplicCtrl.GetIEDriverStatus(true);
                });
                MethodInvoker del2 = new MethodInvoker(delegate
                {
                    LinkMonitorController statusCtrl = new LinkMonitorController();
                    statusCtrl.GetIEDriverStatus(true);
                });
                //执行线程，更新界面
                AsyncMethodInvokeHelper helper = new AsyncMethodInvokeHelper(del1, del2, this);
                helper.BeginInvoke();
            }
            catch (Exception ex)
            {
                MessageBox.Show("" + ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds both list boxes for the group chosen in grouplist. A site whose URL is in
        /// checkSiteList goes to unselectedlist, and the rest go to selectedlist. Because the match
        /// is by URL only, a URL chosen under one group also appears as chosen in every other group
        /// that lists it.
        /// </summary>
        private void GetGroupSiteList(object sender, EventArgs e)
        {
            try
            {
                if (GroupRefresh)
                {
                    string groupCode = "";
                    // With an empty grouplist, groupCode stays "". That is not the all-groups
                    // entry, so the group filter runs and matches only sites whose group id text
                    // equals "". If grouplist has items but none is selected, SelectedItem is null
                    // and the resulting exception ends in the message box below.
                    if (grouplist.Items.Count > 0)
                    {
                        groupCode = grouplist.SelectedItem.ToString();
                    }
                    selectedlist.Items.Clear();
                    unselectedlist.Items.Clear();
                    // The all-groups entry skips the filter and lists every site in allSiteList.
                    // Any other text is compared with each site's LinkMonitorGroupId as a string,
                    // so choosing "3" lists sites with group id 3 as "url-3".
                    if (groupCode != "全部")
                    {
                        var result = allSiteList.FindAll(m => m.LinkMonitorGroupId.ToString() == groupCode).GetEnumerator();
                        while (result.MoveNext())
                        {
                            var item = result.Current;
                            var siteitem = checkSiteList.Find(m => m.SiteLinkUrl == item.SiteLinkUrl);
                            if (siteitem != null)
                            {
                                unselectedlist.Items.Add(item.SiteLinkUrl + "-" + item.LinkMonitorGroupId.ToString());
                            }
                            else
                            {
                                selectedlist.Items.Add(item.SiteLinkUrl + "-" + item.LinkMonitorGroupId.ToString());
                            }
                        }
                        // Returning here keeps the specific-group listing from falling through
                        // into the all-sites loop below.
                        return;
                    }
                    foreach (LinkMonitorSiteInfo item in allSiteList)
                    {
                        var checkitem = checkSiteList.Find(m => m.SiteLinkUrl == item.SiteLinkUrl);
                        if (checkitem == null)
                        {
                            selectedlist.Items.Add(item.SiteLinkUrl + "-" + item.LinkMonitorGroupId.ToString());
                        }
                        else
                        {
                            unselectedlist.Items.Add(item.SiteLinkUrl + "-" + item.LinkMonitorGroupId.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("" + ex.ToString());
            }
        }
        #endregion
    }
}
