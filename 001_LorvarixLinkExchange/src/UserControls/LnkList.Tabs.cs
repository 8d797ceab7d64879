/*
 * Rebuilds the shared grid whenever a tab is selected, then loads that tab's data, and runs a
 * background loop that queues link checks. The five tabs share one set of column objects and one
 * panel: each selection clears the grid, picks a column set and its fill weights, and moves the
 * panel into the chosen tab. GetCurrentTabType maps the selected tab to the type string that
 * LoadTabData uses to load the tab. InitLinkCheck starts two background threads: one runs the
 * check controller, and the other, OtherLinkCheck, feeds it requests every minute from
 * myExchangeResponse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon.CommonControl.DataGridView;
using WinCommon.Util;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility.LinkExchange;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        /// 页签选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Until the grid exists there is nothing to rebuild, so returning here also skips the
            // data load.
            if (dataGridView == null)
            {
                return;
            }

            //清空查询框内容
            filterBar.Keyword = string.Empty;

            // Holds the columns this tab shows, in the order they will be displayed.
            DataGridViewColumn[] backupArray = null;

            // Layout is suspended while all columns are removed and re-added, and resumed once the
            // new set is in place.
            e.TabPage.SuspendLayout();
            dataGridView.SuspendLayout();
            // The same column objects are shared by all tabs, so each selection starts from an
            // empty grid and adds back only its own set.
            dataGridView.Columns.Clear();

            label1.Text = string.Empty;
            label2.Text = string.Empty;
            // label2 stays hidden unless the tab 3 or tab 4 branch shows it.
            label2.Visible = false;

            #region 申请链接交换 / 被动申请
            // Tabs 1 and 2 share columns, weights and label text and differ only in the menu mode.
            if (e.TabPage.Equals(tabPage1) || e.TabPage.Equals(tabPage2))
            {
                if (e.TabPage.Equals(tabPage1))
                {
                    this.commonMenu.ShowMenuFor = FunctionEnum.InitiativeApply;
                }
                else
                {
                    this.commonMenu.ShowMenuFor = FunctionEnum.PassiveApply;
                }

                backupArray = new DataGridViewColumn[] { textColumn1, textColumn3, textColumn5, textColumn6, textColumn7, textColumn9, linkColumn2 };

                label1.Text = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6166);

                // Weights are relative among the added columns when they fill by weight: the seven
                // added here total 20+20+15+10+10+10+10 = 95, so textColumn1 gets about 20/95, or
                // 21%, of the width.
                textColumn1.FillWeight = textColumn3.FillWeight = 20f;
                textColumn5.FillWeight = 15f;
                textColumn7.FillWeight = 10f;
                textColumn6.FillWeight = 10f;
                textColumn8.FillWeight = 10f;
                textColumn9.FillWeight = 10f;
                linkColumn1.FillWeight = 10f;
                textColumn10.FillWeight = 10f;
                linkColumn2.FillWeight = 10f;
            }
            #endregion
            #region 待我方链接上线
            else if (e.TabPage.Equals(this.tabPage3))
            {
                // Tabs 3 and 4 share columns, weights and label text and differ only in the menu
                // mode.
                label2.Visible = true;
                label1.Text = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6226);

                backupArray = new DataGridViewColumn[] { textColumn2, textColumn4, textColumn6, textColumn8, textColumn9, linkColumn1, linkColumn2 };

                this.commonMenu.ShowMenuFor = FunctionEnum.WaitMyLinkUp;

                textColumn2.FillWeight = textColumn4.FillWeight = 25f;
                textColumn6.FillWeight = 10f;
                textColumn8.FillWeight = 10f;
                textColumn9.FillWeight = 10f;
                linkColumn1.FillWeight = 10f;
                linkColumn2.FillWeight = 10f;
            }
            #endregion
            #region 待对方链接上线
            else if (e.TabPage.Equals(this.tabPage4))
            {
                label2.Visible = true;
                label1.Text = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6226);

                backupArray = new DataGridViewColumn[] { textColumn2, textColumn4, textColumn6, textColumn8, textColumn9, linkColumn1, linkColumn2 };

                this.commonMenu.ShowMenuFor = FunctionEnum.WaitOtherLinkUp;

                textColumn2.FillWeight = textColumn4.FillWeight = 25f;
                textColumn6.FillWeight = 10f;
                textColumn8.FillWeight = 10f;
                textColumn9.FillWeight = 10f;
                linkColumn1.FillWeight = 10f;
                linkColumn2.FillWeight = 10f;
            }
            #endregion
            #region 交换成功
            else if (e.TabPage.Equals(this.tabPage5))
            {
                // This is the widest layout, with eleven columns, and it is the only one that
                // omits linkColumn2.
                backupArray = new DataGridViewColumn[] { textColumn2, textColumn4, textColumn12, textColumn13, textColumn14, textColumn15, textColumn16, textColumn20, textColumn21, textColumn9, linkColumn1 };

                this.commonMenu.ShowMenuFor = FunctionEnum.ExhangeSuccess;

                textColumn2.FillWeight = textColumn4.FillWeight = 20f;
                textColumn12.FillWeight = 8f;
                textColumn13.FillWeight = 8f;
                textColumn14.FillWeight = 8f;
                textColumn15.FillWeight = 8f;
                textColumn16.FillWeight = 8f;
                textColumn20.FillWeight = 10f;
                textColumn21.FillWeight = 10f;
                textColumn9.FillWeight = 10f;
                linkColumn1.FillWeight = 10f;
            }
            #endregion

            // Each DisplayIndex is set to the column's array position, so the grid shows the
            // columns in array order whatever order they had on a previous tab.
            for (int i = 0; i < backupArray.Length; i++)
            {
                backupArray[i].DisplayIndex = i;
            }
            dataGridView.Columns.AddRange(backupArray);

            dataGridView.ResumeLayout(false);
            // A WinForms control has a single parent, so adding panel1 here moves the shared panel
            // and its grid out of the previously selected tab.
            e.TabPage.Controls.Add(panel1);
            e.TabPage.ResumeLayout(false);

            // Passing true makes the newly selected tab load its data again.
            LoadCurrentTab(true);
        }

        /// <summary>
        /// 加载当前页签数据
        /// </summary>
        /// <param name="reload"></param>
        private void LoadCurrentTab(bool reload)
        {
            // The type string comes from whichever tab is selected at the moment of the call.
            LoadTabData(reload, GetCurrentTabType());
        }

        /// <summary>
        /// 获取当前页签对应的类型
        /// </summary>
        /// <returns></returns>
        private string GetCurrentTabType()
        {
            // If the selected tab is none of the five, the empty string is returned.
            string type = string.Empty;

            if (tabControl.SelectedTab.Equals(tabPage1) || tabControl.SelectedTab.Equals(tabPage2))
            {
                if (tabControl.SelectedTab.Equals(tabPage1))
                {
                    type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6292);
                }
                else
                {
                    type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6286);
                }
            }
            else if (tabControl.SelectedTab.Equals(tabPage3))
            {
                type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6298);
            }
            else if (tabControl.SelectedTab.Equals(tabPage4))
            {
                type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6304);
            }
            else if (tabControl.SelectedTab.Equals(tabPage5))
            {
                type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(4342);
            }

            return type;
        }

        private void LnkList_Load(object sender, EventArgs e)
        {
            // The page sizes are taken from DataGridViewPageSize.PageSizeList before InitData
            // runs.
            pageControl.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);
            InitData();
        }


        #region IMainFunction 成员

        /// <summary>
        /// 重新加载数据
        /// </summary>
        public void ReloadData()
        {
            // The keyword is cleared so the reload is not narrowed by an earlier search.
            filterBar.Keyword = string.Empty;
            UpdateMyLinkTabControlByOperate();
        }

        /// <summary>
        /// 设置子页签
        /// </summary>
        /// <param name="tabName"></param>
        public void SetSubTab(FunctionEnum tabName)
        {
        }

        #endregion

        /// <summary>
        /// Both threads are background threads, so they do not keep the process alive after the UI
        /// closes.
        /// </summary>
        private void InitLinkCheck()
        {
            // Check results come back through this handler, and crawl status goes to
            // LnkList_PrintStatus.
            siteCheckController.OnCrawledResult += new Lorvarix.Utility.LinkExchange.OnCrawledResult_LinkCheck(linkSiteCheckController_PropertyChanged);

            siteCheckController.DisplayCrawlStatus = new Lorvarix.Utility.Shoulu.TaskDelegate.PrintCrawlStatus(LnkList_PrintStatus);

            #region 初始化连接检查器 启动线程开始自动检查
            // This thread runs the controller's search loop, and the second thread only feeds it
            // requests.
            workerThread = new Thread(new ThreadStart(siteCheckController.BeginSearch));
            workerThread.IsBackground = true;
            workerThread.Start();

            secondWorkerThread = new Thread(new ThreadStart(OtherLinkCheck));
            secondWorkerThread.IsBackground = true;
            secondWorkerThread.Start();
            #endregion
        }

        /// <summary>
        /// The loop never exits and wakes once a minute; it reads myExchangeResponse, which other
        /// code on the UI side may replace between passes.
        /// </summary>
        void OtherLinkCheck()
        {

            int sleep = 60 * 1000;//检查时间间隔： 60s

            bool isFirst = true;
            while (true)
            {
                // While the response is missing or its list is empty, nothing is queued and
                // isFirst stays true.
                if (this.myExchangeResponse != null && this.myExchangeResponse.SiteList != null && this.myExchangeResponse.SiteList.Count > 0)
                {
                    List<LinkSiteCheckRequestInfo> om = new List<LinkSiteCheckRequestInfo>();
                    foreach (LinkMyExchangeItem exchange in this.myExchangeResponse.SiteList)
                    {
                        DateTime checkTime = exchange.LastCheckTime;

                        //首次检查时，超过5分钟未检查的链接立即检查
                        if (!(isFirst && checkTime.AddMinutes(5) < DateTime.Now))
                        {
                            //链接检查周期为1小时
                            if (!(checkTime.AddHours(1) < DateTime.Now))
                                continue;
                        }

                        // Each request copies the link and domain fields from the exchange item;
                        // the field spelled OtherDomian on the request receives OtherDomain.
                        LinkSiteCheckRequestInfo item = new LinkSiteCheckRequestInfo();
                        item.MyLink = exchange.MyLink;
                        item.MyDomain = exchange.MyDomain;
                        item.OtherLink = exchange.OtherLink;
                        item.OtherDomian = exchange.OtherDomain;
                        item.IdonLink = exchange.OperateLink;
                        item.ExchangeChannel = 0;

                        om.Add(item);
                    }

                    // The 5-minute rule applies only to the first pass that finds a non-empty
                    // list.
                    isFirst = false;

                    // The list is passed even when no link was due, in which case it is empty.
                    siteCheckController.AddNewRequest(om);
                }

                // Sleeping 60,000 ms sets the one-minute interval between passes.
                Thread.Sleep(sleep);
            }
        }
    }
}
