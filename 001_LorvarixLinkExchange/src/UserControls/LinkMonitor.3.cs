/*
 * Keeps the monitored partner pages in the list CdABo9RLws, shows them in the grid x9NkipZxGv, and
 * sends check requests to HeIBE7wpTZ. The context menu and toolbar handlers turn chosen sites into
 * LinkMonitorRequestInfo items and mark them Wait. They then queue the items on HeIBE7wpTZ and
 * start a background thread that runs its BeginSearch. Results and status text come back through
 * HeIBE7wpTZ's events, are moved onto the UI thread, and update the matching list entry. Grid rows
 * and list entries share one order, because a selected row is mapped back to the list by its
 * index.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.Shoulu;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 友链监控
    /// </summary>
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        /// <summary>
        /// 导出站点 / 重新监控
        /// </summary>
        private void contextMenu_Export(object sender, ToolStripItemClickedEventArgs e)
        {
            // An empty grid makes every menu item do nothing, whether it exports or re-checks.
            if (x9NkipZxGv.Rows.Count == 0)
            {
                return;
            }

            var requests = new List<LinkMonitorRequestInfo>();
            // The Tag string tells the menu items apart: "All", "Failure" or "Selected". Any other
            // tag falls through and does nothing.
            string temp = e.ClickedItem.Tag as string;

            if (temp == "All")
            {

                // The export uses the session key and export type passed to
                // ContextMenu_SiteExport, not the rows shown in the grid.
                LinkSiteExportParam ExportParam = new LinkSiteExportParam();
                ExportParam.SiteKey = AjaxApi.Session;
                ExportParam.ExportType = LinkSiteExportType.LinkMonitorSite;
                ContextMenu_SiteExport contextMenu_SiteExport = new ContextMenu_SiteExport();
                contextMenu_SiteExport.DoWork(ExportParam);

            }
            else if (temp == "Failure")
            {
                // Every site in the list is re-queued here. Each is first set to Wait so the grid
                // shows it as pending until its result arrives.
                foreach (LinkMonitorSiteInfo info in CdABo9RLws)
                {
                    info.TaskStatus = TaskStatus.Wait;
                    requests.Add(new LinkMonitorRequestInfo
                    {
                        DetectURL = info.SitePage,
                        LinkCode = info.FriendlyLinkCode,
                        OwnerDomains = info.OwnerDomains,
                        MasterDomains = info.MasterDomains,
                        IsSearchFromSitemap = false
                    });
                }

                // The repaint makes the new Wait status visible before the background check
                // starts.
                x9NkipZxGv.Refresh();

                // Requests are queued before StartTask so that the new thread's BeginSearch finds
                // them.
                HeIBE7wpTZ.AddNewRequest(requests);
                StartTask();
            }
            else if (temp == "Selected")
            {

                if (x9NkipZxGv.SelectedRows.Count == 0)
                    return;
                // Only the first selected row is re-checked. Its grid index is used directly as
                // the list index, which holds only while the grid and the list keep the same
                // order.
                var info = CdABo9RLws[x9NkipZxGv.SelectedRows[0].Index];
                info.TaskStatus = TaskStatus.Wait;
                requests.Add(new LinkMonitorRequestInfo
                {
                    DetectURL = info.SitePage,
                    LinkCode = info.FriendlyLinkCode,
                    OwnerDomains = info.OwnerDomains,
                    MasterDomains = info.MasterDomains,
                    IsSearchFromSitemap = false
                });

                x9NkipZxGv.Refresh();

                HeIBE7wpTZ.AddNewRequest(requests);
                StartTask();
            }
        }

        #region 工具栏

        /// <summary>
        /// 新建监控站点
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            var frm = new LinkMonitorSiteAdd();
            frm.ShowDialog();

            // After a successful add, the flag AYwBm9kW9j is cleared and the page is reloaded.
            // Then RefreshDataSource queues any sites still in Wait.
            if (frm.IsSuccess)
            {
                AYwBm9kW9j = false;
                hDjBzmPfA7.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(9504);
                afoBxYQ49x();
                CpUBRfjKGE(true);
                RefreshDataSource();
            }
        }

        /// <summary>
        /// 新建监控 - 批量添加 - Event
        /// </summary>
        private void btnBatAdd_Click(object sender, EventArgs e)
        {
            var frm = new LinkMonitorSiteBatAdd();
            frm.ShowDialog();

            // This follows the same reload sequence as a single add, so both paths leave the page
            // in the same state.
            if (frm.IsSuccess)
            {
                AYwBm9kW9j = false;
                hDjBzmPfA7.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(9504);
                afoBxYQ49x();
                CpUBRfjKGE(true);
                RefreshDataSource();
            }
        }

        /// <summary>
        /// 加载等待中的监控任务
        /// </summary>
        private void RefreshDataSource()
        {
            try
            {
                var requests = new List<LinkMonitorRequestInfo>(); //要发送给监控的内容
                var sites = new List<LinkMonitorSiteInfo>();       //临时列表
                //防卡
                Thread.Sleep(1000);

                // Only sites already in Wait are queued. Sites with any other status are left
                // untouched, and an empty result queues nothing and starts no thread.
                sites = CdABo9RLws.FindAll(a => a.TaskStatus == TaskStatus.Wait);

                //检查是否需要加载任务
                if (sites.Count > 0)
                {
                    foreach (LinkMonitorSiteInfo s in sites)
                    {
                        s.TaskStatus = TaskStatus.Wait;
                        requests.Add(new LinkMonitorRequestInfo
                        {
                            DetectURL = s.SitePage,
                            LinkCode = s.FriendlyLinkCode,
                            OwnerDomains = s.OwnerDomains,
                            MasterDomains = s.MasterDomains,
                            IsSearchFromSitemap = false
                        });
                    }

                    x9NkipZxGv.Refresh();

                    HeIBE7wpTZ.AddNewRequest(requests);
                    StartTask();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so they do not escape the calling button
                // handler.
                ExceptionHandler.Logger(ex.ToString());
            }
        }

        /// <summary>
        /// 页面激活时通知主窗体
        /// </summary>
        private void LinkMonitor_Enter(object sender, EventArgs e)
        {
            // Entering the page calls CpUBRfjKGE(false) only while AYwBm9kW9j is set. The refresh
            // and add handlers clear the flag and call CpUBRfjKGE(true) instead.
            if (AYwBm9kW9j)
            {
                CpUBRfjKGE(false);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void Mfun_PageRefresh(object sender, EventArgs e)
        {
            AYwBm9kW9j = false;
            // Unlike the add handlers, a refresh also clears JOOkyaGgr8 and queues no checks.
            JOOkyaGgr8.Text = "";
            hDjBzmPfA7.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(9504);
            afoBxYQ49x();
            CpUBRfjKGE(true);
        }

        /// <summary>
        /// 设置
        /// </summary>
        private void setting_Button_Click(object sender, EventArgs e)
        {
            var frm = new LinkMonitorSeting();
            frm.ShowDialog();
        }
        #endregion
        #region 函数
        /// <summary>
        /// 开始搜索任务
        /// </summary>
        private void StartTask()
        {
            // Each call attaches the handlers and then starts a new thread. IsBackground lets the
            // process exit without waiting for that thread.
            HeIBE7wpTZ.OnCrawledResult -= CrawlerEngine_OnCrawledResult;
            HeIBE7wpTZ.OnCrawledResult += CrawlerEngine_OnCrawledResult;
            HeIBE7wpTZ.OnPrintCrawlStatus -= PrintCrawlStatus;
            HeIBE7wpTZ.OnPrintCrawlStatus += PrintCrawlStatus;

            IobBT7k6gx = new Thread(HeIBE7wpTZ.BeginSearch) { IsBackground = true };
            IobBT7k6gx.Start();
        }

        /// <summary>
        /// 在任务队列里，每N秒加载一次添加任务
        /// </summary>
        private void LoadSiteInfo()
        {
            // 1800000 ms is 30 minutes, the pause after each round of queued checks.
            int tts = 1800000;//1800000ms = 30min; 
            // The loop never ends, so it blocks whatever thread calls it. Every pass rebuilds
            // requests for all sites in the list, whatever their status.
            while (true)
            {
                var requests = new List<LinkMonitorRequestInfo>();
                foreach (LinkMonitorSiteInfo site in CdABo9RLws)
                {
                    requests.Add(new LinkMonitorRequestInfo
                    {
                        DetectURL = site.SitePage,
                        LinkCode = site.FriendlyLinkCode,
                        OwnerDomains = site.OwnerDomains,
                        MasterDomains = site.MasterDomains,
                        IsSearchFromSitemap = false
                    });
                    site.TaskStatus = TaskStatus.Wait;   //[是否是等待]
                }
                // With sites present, the loop sleeps 30 minutes. With an empty list it checks
                // again after 2 seconds, so newly added sites are picked up quickly.
                if (requests != null && requests.Count > 0)
                {
                    x9NkipZxGv.Refresh();
                    HeIBE7wpTZ.AddNewRequest(requests);
                    //每多少秒加载一次新增任务列表
                    Thread.Sleep(tts);
                }
                else
                {
                    //防止卡住GUI
                    Thread.Sleep(2000);
                }
            }
        }

        /// <summary>
        /// OnCrawledResult 
        /// </summary>
        private void CrawlerEngine_OnCrawledResult(LinkMonitorSiteInfo e)
        {
            // Results arrive on the checker's thread. Invoke re-runs this handler on the UI
            // thread, where the list and grid updates take place.
            if (InvokeRequired)
            {
                Invoke(new OnCrawledResult_LinkMonitor(CrawlerEngine_OnCrawledResult), e);
                return;
            }
            try
            {
                LinkMonitorSiteInfo tempResultInfo = null;
                // A result is matched to a list entry by UID. A null list or an unknown UID drops
                // the result silently.
                if (CdABo9RLws == null || (tempResultInfo = CdABo9RLws.Find(a => a.UID == e.UID)) == null)
                    return;
                // Only the log, task status, status and last-log fields are copied. The rest of
                // the list entry stays as it was.
                tempResultInfo.ExecuteLog = e.ExecuteLog;
                tempResultInfo.TaskStatus = e.TaskStatus;
                tempResultInfo.Status = e.Status;
                tempResultInfo.LastLog = e.LastLog;
                x9NkipZxGv.Refresh();
            }
            catch (Exception ex)
            {
                // Exceptions during the update are recorded through RecordEvent rather than thrown
                // back to the checker.
                RecordEvent(string.Concat("附加数据源时发生异常：", ex.ToString()));
            }
        }

        /// <summary>
        /// 友链监控的每个任务的正在监控状态打印
        /// </summary>
        /// <param name="printString">打印的状态动态描述</param>
        private void PrintCrawlStatus(string printString)
        {
            if (InvokeRequired)
            {
                Invoke(new Lorvarix.Utility.Shoulu.TaskDelegate.PrintCrawlStatus(PrintCrawlStatus), printString);
                return;
            }
            // Status text longer than 150 characters is cut. For example, a 200-character string
            // keeps its first 150 characters, followed by the text from Kk5xzO8JqJ(6350).
            if (printString.Length > 150)
            {
                printString = string.Concat(printString.Substring(0, 150), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6350));
            }
        }

        /// <summary>
        /// Raises dXDBlDUcAO with this control as the sender. The null check skips the call when
        /// nothing is subscribed.
        /// </summary>
        private void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
        {
            if (dXDBlDUcAO != null)
            {
                dXDBlDUcAO(this, e);
            }
        }
        #endregion
    }
}
