/*
 * Shows the user's sites in a paged grid split over two tabs, and keeps their SEO data refreshed
 * in the background. Each load builds a request from the pager, the filter text and the selected
 * tab, and runs the API call through an asynchronous delegate. It stores the result in
 * myLinkResponse and marshals the grid update back to the UI thread. When the control's handle is
 * created, it loads the first page and starts a background thread that runs the SEO crawl
 * controller. RefreshData hands domains to that controller as jobs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.SEO.CustomControl.DataGridView;
using Lorvarix.Utility.LinkExchange;
using WinCommon.CommonControl.DataGridView;
using WinControlEx;
using CCWin.SkinControl;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite : UserControl, IMainFunction
    {
        public event ChangeMainFormTabHandler ChangeMainFormTab;

        /// <summary>
        /// Holds the current page's response and is shared by the loader thread, the UI thread and
        /// the crawl-check loop. The whole object is replaced on each load. It starts as an empty
        /// instance, so checks made before the first load see no sites.
        /// </summary>
        private LinkMySiteListResponseInfo myLinkResponse = new LinkMySiteListResponseInfo();

        /// <summary>
        /// Crawls SEO data for queued domains. Its BeginSearch runs on the thread held in the
        /// thread field.
        /// </summary>
        private readonly LinkSiteSeoController _linkSiteSeoController = new LinkSiteSeoController();

        private Thread thread = null;

        private bool _inited;
        /// <summary>
        /// Starts true, so the first pass of CheckInsertSeoInfo queues every site. That method sets
        /// it to false after any pass that finds sites.
        /// </summary>
        private bool _isCrawedCompleted = true;

        private IContainer components;
        private Panel panel1;
        private SkinButton addMySiteSkinButton;
        private DataGridViewEx dataGridView1;
        private UcPageControl dataGridViewPager1;
        private DataGridViewLinkColumn dataGridViewLinkColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewLinkColumn dataGridViewLinkColumn2;
        private DataGridViewLinkColumn dataGridViewLinkColumn3;
        private CommonMenu commonMenu1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel2;
        private ImageList imageList1;
        private FilterBar searchControl1;
        private ToolStripMenuItem toolStripMenuItem1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn1;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn2;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn3;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn4;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn5;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn6;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn8;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn9;

        public MySite()
        {
            InitializeComponent();

            SkinHelper.SetButtonSkin(new SkinButton[] { addMySiteSkinButton });

            // The tab icons below are indexes into imageList1 after seo16 has been added to it.
            imageList1.Images.Add(Properties.Resources.seo16);
            tabControl1.ImageList = imageList1;
            tabPage1.ImageIndex = 2;
            tabPage2.ImageIndex = 3;
        }

        private void MySite_HandleCreated(object sender, EventArgs e)
        {
            dataGridViewPager1.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);
            _inited = true;
            // Loads page 1 asynchronously. This runs alongside the crawl setup below and does not
            // wait for it.
            ReloadDataInNewThread(true);
            // The handlers are attached before the crawl thread starts, so events raised by
            // BeginSearch reach them from its first run. As a background thread, it does not keep
            // the process alive on exit.
            _linkSiteSeoController.OnCompleted += new Action<string>(_linkSiteSeoController_OnCompleted);
            _linkSiteSeoController.OnCrawledResult +=
                new Action<LinkSiteSeoResponseInfo>(_linkSiteSeoController_OnCrawledResult);
            _linkSiteSeoController.PrintCrawlStatus += new Action<string>(_linkSiteSeoController_PrintCrawlStatus);
            thread = new Thread(_linkSiteSeoController.BeginSearch);
            thread.IsBackground = true;
            thread.Start();
        }

        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            var addForm = new MySiteAdd();
            // Tells the dialog which tab it was opened from, using the same tab-name test as the
            // request's SiteClass.
            addForm.IsSiteTab = tabControl1.SelectedTab.Name == "TAB_NAME";
            addForm.ShowDialog();

            // Only a confirmed add or update goes back to page 1 and queues the new domain for
            // crawling.
            if (addForm.IsUpdate)
            {
                ReloadDataInNewThread(true);
                RefreshData(new[] { addForm.Domain });
            }
        }

        private void ReloadDataInNewThread(bool download)
        {
            // A fresh download resets to page 1. A plain reload keeps the current page.
            if (download)
            {
                dataGridViewPager1.CurrentPage = 1;
            }
            // The row offset of the page is its zero-based index times the page size. For example,
            // page 3 with 20 rows per page gives start 40.
            int start = (dataGridViewPager1.CurrentPage - 1) * dataGridViewPager1.PageSize;
            dataGridView1.ShowLoading = true;
            LinkSiteRequestInfo requestInfo = new LinkSiteRequestInfo();
            requestInfo.SearchText = searchControl1.Value.Trim();
            requestInfo.Limit = dataGridViewPager1.PageSize;
            requestInfo.Start = start;
            requestInfo.OrderBy = string.Empty;
            requestInfo.Token = UserContext.Current.Token;
            requestInfo.Action = "ACTION_NAME";
            // The selected tab decides which class of site the server returns.
            requestInfo.SiteClass = tabControl1.SelectedTab.Name == "TAB_NAME" ? "SITE_CLASS_A" : "SITE_CLASS_B";
            var reloadHandler = new ReloadDataHandler(ReloadData);
            // ReloadData runs on a thread-pool thread. EndInvoke rethrows any exception it raised,
            // so a failed call hides the loading overlay and shows the error on the UI thread.
            reloadHandler.BeginInvoke(requestInfo, ar =>
            {
                try
                {
                    reloadHandler.EndInvoke(ar);
                }
                catch (Exception)
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        dataGridView1.ShowLoading = false;
                        MessageBox.Show("LOAD_FAILED_MESSAGE");
                    }));
                }
            }, null);
        }

        private void ReloadData(LinkSiteRequestInfo requestInfo)
        {
            // A null result becomes an empty response, so BindData never sees a null
            // myLinkResponse from this path.
            LinkMySiteListResponseInfo tmpResponseInfo = (LinkMySiteListResponseInfo)LinkExchangeApi.GetFriendSiteData(requestInfo);
            myLinkResponse = tmpResponseInfo ?? new LinkMySiteListResponseInfo();
            BindData();
        }

        private void BindData()
        {
            // ReloadData calls this from a worker thread. Invoke blocks that thread until the grid
            // has been updated on the UI thread.
            if (dataGridView1.InvokeRequired)
            {
                Invoke(new MethodInvoker(BindData));
                return;
            }

            if (myLinkResponse != null)
            {
                // The row count is the number of sites on this page. TotalCount gets the server's
                // total across all pages for the pager.
                dataGridView1.RowCount = myLinkResponse.SiteList.Count;
                dataGridViewPager1.TotalCount = myLinkResponse.Total;
                dataGridViewPager1.IsLoading = false;
                dataGridViewPager1.Bind();
            }
            else
            {
                MessageBox.Show("LOAD_FAILED_MESSAGE");
            }

            dataGridView1.Refresh();
            dataGridView1.ShowLoading = false;
        }

        /// <summary>
        /// Queues the domains without inserting them immediately. The overload below lets the
        /// caller choose.
        /// </summary>
        private void RefreshData(IList<string> domainList)
        {
            _linkSiteSeoController.AddNewJob(domainList, false);
        }

        private void RefreshData(IList<string> domainList, bool insertImmediately)
        {
            _linkSiteSeoController.AddNewJob(domainList, insertImmediately);
        }

        /// <summary>
        /// Loops forever, waking every 60 seconds to queue sites whose SEO data needs crawling.
        /// </summary>
        private void CheckInsertSeoInfo()
        {
            const int queryInterval = 60000;
            while (true)
            {
                if (myLinkResponse != null && myLinkResponse.SiteList != null && myLinkResponse.SiteList.Count > 0)
                {
                    List<string> insertDomainList = new List<string>();
                    foreach (var siteItem in myLinkResponse.SiteList)
                    {
                        DateTime modifyTime;
                        // A site whose SeoUpdateTime cannot be parsed is always queued. On the
                        // first pass, every site with a parseable time is also queued.
                        if (DateTime.TryParse(siteItem.SeoUpdateTime, out modifyTime))
                        {
                            if (_isCrawedCompleted)
                            {
                                insertDomainList.Add(siteItem.SiteName);
                            }
                            else if (modifyTime.AddMinutes(15) < DateTime.Now)
                            {
                                insertDomainList.Add(siteItem.SiteName);
                            }
                            else if (modifyTime.AddHours(1) < DateTime.Now)
                            {
                                insertDomainList.Add(siteItem.SiteName);
                            }
                        }
                        else
                        {
                            insertDomainList.Add(siteItem.SiteName);
                        }
                    }

                    if (insertDomainList.Count > 0)
                    {
                        RefreshData(insertDomainList);
                    }
                    _isCrawedCompleted = false;
                }

                // Joining the current thread never completes on its own, so this waits for the
                // full timeout between passes.
                Thread.CurrentThread.Join(queryInterval);
            }
        }

        private void UpdateUpdateTime()
        {
            // Refreshes each row of the current page and then queues every site on the page for
            // crawling in one job.
            if (myLinkResponse != null && myLinkResponse.SiteList != null && myLinkResponse.SiteList.Count > 0)
            {
                List<string> updateOpenTimeIdList = new List<string>();
                foreach (LinkMySiteItem siteItem in myLinkResponse.SiteList)
                {
                    updateOpenTimeIdList.Add(siteItem.SiteName);
                    // Looks up the row index by SiteId and takes the first site that has that id.
                    var i = myLinkResponse.SiteList.FindIndex(el => el.SiteId == siteItem.SiteId);
                    UpdateRow(i);
                }
                if (updateOpenTimeIdList.Count > 0)
                {
                    RefreshData(updateOpenTimeIdList);
                }
            }
        }

        /// <summary>
        /// Reloads the page currently shown in the pager, with the current filter and tab.
        /// </summary>
        public void ReloadData()
        {
            ReloadDataInNewThread(false);
        }
    }
}
