/*
 * Backs a settings window that edits the link-monitoring configuration and switches the monitoring
 * scheduled task on or off. When the window loads, it starts background work to reload the
 * configuration, refresh the task status and next run time, and read the saved settings into the
 * controls. Sites is the pool of candidate sites and Sitesed is the chosen subset. Each list box
 * entry has the form "ID-Url", and the ID is how entries map back to site objects. Saving joins
 * the chosen IDs into one string, sets it on LinkMonitorFormat, writes the configuration through
 * LinkMonitorController, and then re-reads the task status.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data;
using Lorvarix.Utility.LinkExchange;
using System.Diagnostics;
using WinCommon.FormHelper;
using RunAsTool;
using WinCommon;
using WinCommon.Util;
using Lorvarix.SEO.CustomControl;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 友情链接监控设置窗体
    /// </summary>
    public partial class LinkMonitorSeting : CCWin.CCSkinMain
    {
        # region 变量
        private List<LinkMonitorGroupInfo> groupInfos = new List<LinkMonitorGroupInfo>();

        /// <summary>
        /// 可选监控对象
        /// </summary>
        private List<LinkMonitorSiteInfo> Sites = new List<LinkMonitorSiteInfo>();

        /// <summary>
        /// 已选择的监控对象
        /// </summary>
        private List<LinkMonitorSiteInfo> Sitesed = new List<LinkMonitorSiteInfo>();

        /// <summary>
        /// 是否已加载数据
        /// </summary>
        private bool hasLoadData;
        # endregion

        # region 组件
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label label6;
        private NumericUpDown nupHours;
        private Label lbTarget;
        private Label lbStatus;
        private Label label3;
        private NumericUpDown nupMaxThreadNum;
        private RadioButton rabTime;
        private RadioButton rabEveryDay;
        private Label label11;
        private CustomLinkLabel llbNext;
        private Label lbTips;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox2;
        private Label label8;
        private NumericUpDown nupInterVal;
        private ComboBox cbGroup;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ListBox lbAllURLs;
        private ListBox lbAdded;
        private CCWin.SkinControl.SkinButton skinButton2;
        private CCWin.SkinControl.SkinButton skinButton3;
        private CCWin.SkinControl.SkinButton skinButton4;
        private CCWin.SkinControl.SkinButton skinButton5;
        private RadioButton rabTip;
        private RadioButton rabStatus;
        private Panel panel2;
        private Label noticl;
        private Label tipmessage;
        private TextBox txbKeyword;
        private Label label2;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox1;
        # endregion

        # region 构造
        public LinkMonitorSeting()
        {
            // Controls must exist before TaskMonitoringInit writes to lbStatus and llbNext, so
            // this call comes first.
            InitializeComponent();
            // Reads the task status synchronously so the labels have a value at once; the Load
            // handler refreshes it again in the background.
            TaskMonitoringInit(1);
            FormStyleHelper.SetFormStyle(this);
            SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { skinButton1 });
        }
        # endregion

        # region 事件

        private void LinkMonitorSeting_Load(object sender, EventArgs e)
        {
            // Starts three separate background jobs: reload the configuration, refresh the task
            // status, and read the settings to bind them to the controls.
            initParams();
            TaskMonitoringConfirm();
            loadConfigInfo();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string errMsg = "";
            Process p;
            string URL = llbNext.Text;
            // The link's current text carries the task state, so the text decides which command
            // runs, and a successful run flips the text to the opposite action.
            if (URL == "启用执行计划")
            {
                // The enable command runs through RunAsHelper, which returns the started process,
                // or null with errMsg filled in.
                p = WinCommon.Util.RunAsHelper.Run(RunAsTool.CommandEnum.ENABLE_LINK_MONITOR_TASK, ref errMsg);
                if (p != null)
                {
                    // Waits at most 30 * 1000 = 30,000 ms. If the process has not exited by then,
                    // the labels stay unchanged.
                    if (p.WaitForExit(30 * 1000))
                    {
                        this.llbNext.Text = "禁用执行计划";
                        this.lbStatus.Text = "已启用";
                        this.lbStatus.ForeColor = Color.Green;
                    }
                }
                else
                {
                    this.lbStatus.Text = "启用失败";
                    this.lbStatus.ForeColor = Color.Red;
                    MessageExUtil.ShowWarning("启用执行计划失败");
                }
            }
            else if (URL == "禁用执行计划")
            {
                p = WinCommon.Util.RunAsHelper.Run(RunAsTool.CommandEnum.DISABLE_LINK_MONITOR_TASK, ref errMsg);
                if (p != null)
                {
                    if (p.WaitForExit(30 * 1000))
                    {
                        this.llbNext.Text = "启用执行计划";
                        this.lbStatus.Text = "已禁用";
                        this.lbStatus.ForeColor = Color.Red;
                    }
                }
                else
                {
                    // When the disable command cannot be started, the error text from RunAsHelper
                    // is shown instead of a fixed message.
                    MessageExUtil.ShowError(errMsg);
                }
            }
        }

        /// <summary>
        /// 初始化计划任务状态显示
        /// </summary>
        /// <param name="status">1,显示计划任务状态,其他隐藏</param>
        public void TaskMonitoringInit(int status)
        {
            // Only 1 reads the task status and shows the link; any other value just hides the link
            // and leaves lbStatus as it is.
            switch (status)
            {
                case 1:
                    setMonitoringPlanStatus();
                    this.llbNext.Visible = true;
                    break;
                default:
                    this.llbNext.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 显示计划任务状态
        /// </summary>
        private void setMonitoringPlanStatus()
        {
            int taskStatus = MonitorLink.ExecPlanTask.GetPlanTaskStatus();
            // Status 0 and 1 both display as disabled and 2 as enabled; any other value leaves the
            // labels and link text untouched.
            switch (taskStatus)
            {
                case 0:
                case 1:
                    this.lbStatus.Text = "已禁用";
                    this.llbNext.Text = "启用执行计划";
                    this.lbStatus.ForeColor = Color.Red;
                    break;
                case 2:
                    this.lbStatus.Text = "已启用";
                    this.llbNext.Text = "禁用执行计划";
                    this.lbStatus.ForeColor = Color.Green;
                    break;
            }
        }

        /// <summary>
        /// 刷新计划任务状态
        /// </summary>
        private void TaskMonitoringConfirm()
        {
            try
            {
                string errMsg = "";
                // checkPlanTaskStatus runs as the work delegate, and the second delegate then
                // applies the result to lbStatus, llbNext and lbTarget.
                new AsyncMethodInvokeHelper(new MethodInvoker(checkPlanTaskStatus), new MethodInvoker(() =>
                {
                    setMonitoringPlanStatus();
                    if (errMsg == "")
                    {
                        //显示下一次监控时间
                        lbTarget.Text = Lorvarix.Utility.LinkExchange.MonitorLink.FormatNextRunDate();
                    }
                }), this).Start();
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowError("获取计划任务状态出错:" + ex.ToString());
            }
        }

        /// <summary>
        /// 立即生成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButton1_Click(object sender, EventArgs e)
        {
            generateConfigfile();
        }

        /// <summary>
        /// 生成配置文件
        /// </summary>
        private void generateConfigfile()
        {
            try
            {
                bool monitorByDay = false;
                int hours = 24;
                // Daily mode always saves 24 hours; otherwise the hour count is taken from a
                // numeric control and truncated to an int by the cast.
                if (rabEveryDay.Checked == true)
                {
                    monitorByDay = true;
                    hours = 24;
                }
                else
                {
                    monitorByDay = false;
                    hours = (int)nupHours.Value;
                }

                int maxThreadNum = 5;
                // The numeric value is converted through its string form, so a value like 5
                // becomes "5" and then 5.
                maxThreadNum = TypeCastHelper.ToInt32(this.nupMaxThreadNum.Value.ToString());
                bool monitorByTip = false;
                if (rabTip.Checked == true)//勾选监控提示
                {
                    monitorByTip = true;
                    // In tip mode a blank or whitespace-only keyword stops the save before
                    // anything is written, and focus moves to the keyword box.
                    if (txbKeyword.Text.Trim() == "")
                    {
                        MessageExUtil.ShowWarning("请填写提示内容");
                        txbKeyword.Select();
                        return;
                    }
                }
                else
                {
                    monitorByTip = false;
                }
                // Joins the chosen IDs with '-', so IDs 3, 7 and 12 give "3-7-12"; an empty
                // selection gives "".
                string sites = "";
                foreach (LinkMonitorSiteInfo info in Sitesed)
                {
                    if (sites.Length == 0)
                    {
                        sites = sites + info.ID;
                    }
                    else
                    {
                        sites = sites + "-" + info.ID;
                    }
                }
                bool result = false;
                new AsyncMethodInvokeHelper(new MethodInvoker(() =>
                {
                    // The site list is set on the static LinkMonitorFormat inside the same work
                    // delegate, just before the configuration is written.
                    LinkMonitorFormat.MonitorSitelist = sites;
                    result = LinkMonitorController.ModifyConfigFileWithLink(monitorByDay, hours, maxThreadNum, monitorByTip);
                }), new MethodInvoker(() =>
                {
                    if (result)
                    {
                        // Only a successful write re-reads the task status and shows the
                        // enable/disable link again.
                        TaskMonitoringInit(1);
                    }
                }), this).Start();
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowError("生成配置文件失败" + ex.ToString());
            }
        }

        /// <summary>
        /// 读取配置信息
        /// </summary>
        private void loadConfigInfo()
        {
            try
            {
                LinkMonitorConfigInfo configInfo = new LinkMonitorConfigInfo();
                new AsyncMethodInvokeHelper(new MethodInvoker(() =>
                {
                    // The value read here replaces the placeholder object, and the completion
                    // delegate binds it to the controls.
                    configInfo = LinkMonitorController.ReadConfig();
                }), new MethodInvoker(() =>
                {
                    //绑定配置数据
                    bindConfigData(configInfo);
                }), this).Start();
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowError("读取配置信息出错:" + ex.ToString());
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void initParams()
        {
            try
            {
                //重新加载最新的配置信息
                LinkMonitorController controller = new LinkMonitorController();
                // The completion delegate is empty, so reloading the configuration changes nothing
                // on screen by itself.
                new AsyncMethodInvokeHelper(new MethodInvoker(() =>
                {
                    controller.LoadConfig();
                }), new MethodInvoker(() =>
                {
                }), this).Start();
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowError("初始化参数出错:" + ex.ToString());
            }
        }

        private void cbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (hasLoadData)
                {
                    string groupCode = "";
                    // With no groups loaded, the group code stays empty and the all-sites branch
                    // below runs.
                    if (cbGroup.Items.Count > 0)
                    {
                        groupCode = cbGroup.SelectedValue.ToString();
                    }
                    // Both lists are cleared and rebuilt from Sites, so selections made in the
                    // list boxes are lost when the group changes.
                    lbAllURLs.Items.Clear();
                    lbAdded.Items.Clear();

                    if (groupCode != "")
                    {
                        //针对某一分组
                        List<LinkMonitorSiteInfo> filterlist = new List<LinkMonitorSiteInfo>();
                        // Group codes are compared against the combo box's SelectedValue text.
                        filterlist = Sites.FindAll(info => info.GroupCode == groupCode);
                        foreach (LinkMonitorSiteInfo info in filterlist)
                        {
                            // An ID match with Sitesed puts the entry on the chosen side, so a
                            // site chosen under one group still shows as chosen under another.
                            LinkMonitorSiteInfo HaveSite =
                             Sitesed.Find(inf => inf.ID == info.ID);

                            if (HaveSite != null)
                            {
                                lbAdded.Items.Add(info.ID + "-" + info.OtherSite);
                            }
                            else
                            {
                                lbAllURLs.Items.Add(info.ID + "-" + info.OtherSite);
                            }
                        }
                    }
                    else
                    {
                        //全部目标
                        foreach (LinkMonitorSiteInfo info in Sites)
                        {
                            LinkMonitorSiteInfo HaveSite =
                              Sitesed.Find(inf => inf.ID == info.ID);

                            if (HaveSite != null)
                            {
                                lbAdded.Items.Add(info.ID + "-" + info.OtherSite);
                            }
                            else
                            {
                                lbAllURLs.Items.Add(info.ID + "-" + info.OtherSite);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowError("加载监控对象出错:" + ex.ToString());
            }
        }

        /// <summary>
        /// 获取要添加的域名列表
        /// </summary>
        /// <returns></returns>
        private List<string> GetSelUrl(bool isAll)
        {
            List<string> results = new List<string>();
            // When isAll is true, every candidate entry is returned; otherwise only the
            // highlighted ones. The entries are the "ID-Url" strings exactly as displayed.
            if (isAll)
            {
                for (int i = 0; i < lbAllURLs.Items.Count; i++)
                {
                    results.Add(lbAllURLs.Items[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < lbAllURLs.SelectedItems.Count; i++)
                {
                    results.Add(lbAllURLs.SelectedItems[i].ToString());
                }
            }

            return results;
        }
        /// <summary>
        /// 添加域名
        /// </summary>
        /// <param name="urls"></param>
        private void SetRemoveAddUrls(List<string> urls)
        {
            foreach (string url in urls)
            {
                string[] urlItem = url.Split('-');//取分隔作为关键词
                LinkMonitorSiteInfo oldinfo =
                   Sites.Find(
                   info => info.ID == TypeCastHelper.ToInt32(urlItem[0])
               );
                // The matching site object is added to Sitesed, which is what generateConfigfile
                // saves, so the list boxes and Sitesed change together.
                Sitesed.Add(oldinfo);
                lbAdded.Items.Add(url);
                // Removal matches by string value, and the value is the same "ID-Url" text that
                // was read from this list.
                lbAllURLs.Items.Remove(url);
            }
        }

        /// <summary>
        /// 获取要移除的域名
        /// </summary>
        /// <returns></returns>
        private List<string> GetSelAllAdded(bool isAll)
        {
            List<string> results = new List<string>();
            // Mirrors GetSelUrl for the chosen list: when isAll is true, every entry in lbAdded is
            // returned; otherwise only the highlighted ones.
            if (isAll)
            {
                for (int i = 0; i < lbAdded.Items.Count; i++)
                {
                    results.Add(lbAdded.Items[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < lbAdded.SelectedItems.Count; i++)
                {
                    results.Add(lbAdded.SelectedItems[i].ToString());
                }
            }

            return results;
        }
        #endregion
    }
}
