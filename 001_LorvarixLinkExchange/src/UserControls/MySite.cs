/*
 * Shows the user's registered sites or purchase records in a paged grid and feeds their URLs to an
 * SEO crawler that runs on its own background thread. A page request is built on the UI thread,
 * sent from a thread-pool thread, and the reply is stored in a shared list field and then bound
 * back on the UI thread. Adding a site through the dialog reloads the first page and queues the
 * new URL for crawling. A polling loop reads the same shared list every minute and queues entries
 * whose modify time is missing, unparsable or stale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using WinControlEx;
using WinCommon.Util;
using CCWin.SkinControl;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.SEO.CustomControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite : UserControl, IMainFunction
    {
        public MySite()
        {
            InitializeComponent();

            // Skins the add button at construction so it is styled before the control is first
            // shown.
            SkinHelper.SetButtonSkin(new SkinButton[] { btnRuleAdd });

            // AddStrip cuts the one wide strip image into tiles of the ImageList's ImageSize
            // width, and the tab indices below pick tiles from that strip.
            ImgList.Images.AddStrip(Properties.Resources.TabIcons);
            tabControlDisplay.ImageList = ImgList;
            tabpSiteList.ImageIndex = 2;
            tabpOther.ImageIndex = 3;
        }

        private ChangeMainFormTabHandler changeMainFormTab;

        public event ChangeMainFormTabHandler ChangeMainFormTab
        {
            add
            {
                ChangeMainFormTabHandler handler2;
                // Lock-free subscription: it reads the current delegate, builds the combined one,
                // and swaps it in only if the field still holds what was read. Otherwise it loops
                // and retries, so concurrent add or remove calls never lose a handler.
                ChangeMainFormTabHandler tabMainFormTab = this.changeMainFormTab;
                do
                {
                    handler2 = tabMainFormTab;
                    ChangeMainFormTabHandler handler3 = (ChangeMainFormTabHandler)Delegate.Combine(handler2, value);
                    tabMainFormTab = Interlocked.CompareExchange<ChangeMainFormTabHandler>(ref this.changeMainFormTab, handler3, handler2);
                }
                while (tabMainFormTab != handler2);
            }
            remove
            {
                ChangeMainFormTabHandler handler2;
                ChangeMainFormTabHandler tabMainFormTab = this.changeMainFormTab;
                do
                {
                    handler2 = tabMainFormTab;
                    ChangeMainFormTabHandler handler3 = (ChangeMainFormTabHandler)Delegate.Remove(handler2, value);
                    tabMainFormTab = Interlocked.CompareExchange<ChangeMainFormTabHandler>(ref this.changeMainFormTab, handler3, handler2);
                }
                while (tabMainFormTab != handler2);
            }
        }


        private void AddSiteButton_Click(object sender, EventArgs e)
        {
            MySiteAdd add = new MySiteAdd();
            // The dialog is told which kind of entry to add by comparing the selected tab's
            // caption with the purchase-records tab title.
            add.IsSitePage = this.IsCompactTabSelected;
            // ShowDialog is modal, so IsUpdate is read only after the dialog has closed.
            add.ShowDialog();
            if (add.IsUpdate)
            {
                // Reloads from page 1 and then queues only the new URL for crawling, not the whole
                // list.
                this.LoadData(true);
                this.AddNewJob(new string[] { add.SiteUrl });
            }
        }


        private void LoadData(bool resetPage)
        {
            if (resetPage)
            {
                this.ucPageControl1.PageCurrent = 1;
            }
            // Converts the 1-based page number to a row offset; for example, page 3 with a page
            // size of 20 gives (3 - 1) * 20 = 40.
            int num = (this.ucPageControl1.PageCurrent - 1) * this.ucPageControl1.PageSize;
            this.dataGridView1.Loading = true;
            LinkSiteRequestInfo sendData = new LinkSiteRequestInfo();
            sendData.KeyWord = this.filterBar1.Keyword.Trim();
            sendData.PageSize = this.ucPageControl1.PageSize;
            sendData.StartIndex = num;
            sendData.SiteUrl = string.Empty;
            sendData.UserID = LoginInfo.CurrentUser.UserID;
            sendData.RequestType = "normal";
            // The server flag is "1" for the purchase-records tab and "0" otherwise, matching the
            // test in AddSiteButton_Click.
            sendData.IsSitePage = this.IsCompactTabSelected ? "true" : "false";
            // BeginInvoke runs LoadMySiteList on a thread-pool thread, so the UI stays responsive
            // while the loading indicator shows; no callback is passed.
            new SiteRequestHandler(this.LoadMySiteList).BeginInvoke(sendData, null, null);
        }

        /// <summary>
        /// Runs off the UI thread. It replaces a null reply with an empty response so that BindData
        /// always gets an object and the grid is cleared rather than left stale.
        /// </summary>
        private void LoadMySiteList(LinkSiteRequestInfo request)
        {
            LinkMySiteListResponseInfo info = LinkSiteApi.GetMySiteList(request);
            if (info == null)
            {
                info = new LinkMySiteListResponseInfo();
            }
            this.mySiteList = info;
            this.BindData();
        }

        /// <summary>
        /// Shared state: written by the pool thread in LoadMySiteList and read by BindData on the
        /// UI thread and by RefreshSiteSeoLoop. It starts as an empty object, so readers never see
        /// null before the first load.
        /// </summary>
        private LinkMySiteListResponseInfo mySiteList = new LinkMySiteListResponseInfo();

        private void BindData()
        {
            // When called from the pool thread, it re-enters itself on the UI thread through
            // Invoke and returns, so every control access below happens on the UI thread.
            if (this.dataGridView1.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(this.BindData));
                return;
            }
            if (this.mySiteList == null)
            {
                MessageBox.Show("无数据");
            }
            else
            {
                // The grid gets only this page's row count, while the pager gets the server's
                // Total so it can work out how many pages exist.
                this.dataGridView1.RowCount = this.mySiteList.SiteList.Count;
                this.ucPageControl1.NMax = this.mySiteList.TotalNum;
                                this.ucPageControl1.Bind(false);
            }
            this.dataGridView1.Refresh();
            this.dataGridView1.Loading = false;
        }


        private void AddNewJob(IList<string> urls)
        {
            seoController.AddNewJob(urls, false);
        }

        private void AddNewJob(IList<string> urls, bool isPriority)
        {
            seoController.AddNewJob(urls, isPriority);
        }

        private bool isLoaded;
        /// <summary>
        /// True until the loop first sees a non-empty list, so that pass queues every listed site
        /// whatever its modify time.
        /// </summary>
        private bool checkAllSites = true;
        private Thread searchThread;
        private LinkSiteSeoController seoController = new LinkSiteSeoController();

        private void MySite_Load(object sender, EventArgs e)
        {
            // Page sizes are set before LoadData so that PageSize has a value from the shared list
            // when the first offset is computed.
            this.ucPageControl1.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);
            this.isLoaded = true;
            this.LoadData(true);
            // Handlers are attached before the crawler thread starts, so no crawl results are
            // raised with nobody listening.
            this.seoController.OnCompleted += new Action<string>(RefreshRowBySiteUrl);
            this.seoController.OnCrawledResult += new Action<LinkSiteSeoResponseInfo>(SetComunity);
            this.seoController.PrintCrawlStatus += new Action<string>(SetRefreshStatus);
            MySite site = this;
            Thread thread = new Thread(new ThreadStart(this.seoController.BeginSearch));
            // As a background thread it does not keep the process alive after the main form
            // closes.
            thread.IsBackground = true;
            site.searchThread = thread;
            this.searchThread.Start();
            // the minute-by-minute re-crawl of stale sites, which nothing else starts
            new Thread(this.RefreshSiteSeoLoop) { IsBackground = true }.Start();
        }

        private void RefreshSiteSeoLoop()
        {
            // Poll interval in milliseconds, one minute.
            int num = 60000;
            while (true)
            {
                if (this.mySiteList != null && this.mySiteList.SiteList != null && this.mySiteList.SiteList.Count > 0)
                {
                    List<string> others = new List<string>();
                    foreach (LinkMySiteItem item in this.mySiteList.SiteList)
                    {
                        DateTime time;
                        // An entry with an unparsable ModifyTime is always queued.
                        if (!DateTime.TryParse(item.LastUpdateTime, out time))
                        {
                            others.Add(item.SiteUrl);
                            continue;
                        }
                        if (this.checkAllSites)
                        {
                            others.Add(item.SiteUrl);
                            continue;
                        }
                        // Anything modified more than 15 minutes ago is queued; for example,
                        // ModifyTime 10:00 is queued at 10:20 but skipped at 10:10.
                        if (DateTime.Now > time.AddMinutes(15.0))
                        {
                            others.Add(item.SiteUrl);
                            continue;
                        }
                        if (DateTime.Now > time.AddHours(1.0))
                        {
                            others.Add(item.SiteUrl);
                        }
                    }
                    if (others.Count > 0)
                    {
                        this.AddNewJob(others);
                    }
                    // Cleared only after a non-empty list has been scanned, so an empty first load
                    // keeps the queue-everything pass waiting for the next cycle.
                    this.checkAllSites = false;
                }
                // A thread joining itself can never see itself finish, so this call just blocks
                // for the full interval before the next scan.
                Thread.CurrentThread.Join(num);
            }
        }
    }
}
