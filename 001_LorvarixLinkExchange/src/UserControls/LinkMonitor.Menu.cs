/*
 * Handles the link monitor's context menu, toolbar buttons and checker callbacks. Each check
 * copies a site's ID, user, sites and keywords from monitorSiteList into a LinkMonitorRequestInfo,
 * marks the site RequestChecking and refreshes the grid. It then passes the batch to
 * controller.AddNewRequest and calls synStartNewTask, which starts a background thread running
 * controller.BeginSearch if none is alive. Results come back on that thread and are marshalled to
 * the UI thread, where the matching row is updated by ID. The add dialogs reset the group filter,
 * rebind the grid and queue the sites not yet checked today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinCommon;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.Shoulu;
using System.Threading;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        /// <summary>
        /// The menu item Name picks the action: export the list, recheck all sites, or recheck the
        /// selected site. All of them do nothing when the grid is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void contextMenu_ItemClicked(object o, ToolStripItemClickedEventArgs e)
        {
            // Every menu action stops here on an empty grid, including the export, which does not
            // itself read any rows.
            if (dataGridViewSite.Rows.Count == 0)
                return;
            List<LinkMonitorRequestInfo> requests = new List<LinkMonitorRequestInfo>();
            string st = e.ClickedItem.Name;
            // Actions are chosen by comparing the clicked item's Name with fixed strings, so
            // renaming a menu item in the designer silently disables its action.
            if (st == "exportMonitorToHtmlMenuItem")
            {
                // The export gets only the current user and the MONITORLIST type; the export form
                // is left to gather the data itself.
                LinkSiteExportParam export = new LinkSiteExportParam();
                export.UserID = LoginInfo.CurrentUser.UserID;
                export.ExportType = LinkSiteExportType.MONITORLIST;
                CommonMenuItemMethod.OpenExportForm(export);
                return;
            }
            //排查情况
            if (st == "confirmExcludeMenuItem")
            {
                // Unlike StartMonitor, this queues every site whatever its status or UpdateTime,
                // so a site already waiting can be queued again.
                foreach (LinkMonitorSiteInfo s in monitorSiteList)
                {
                    s.Status = LinkMonitorStatus.RequestChecking;
                    LinkMonitorRequestInfo request = new LinkMonitorRequestInfo();
                    request.ID = s.ID;
                    request.UserID = s.UserID;
                    request.MySite = s.MySite;
                    request.MyKeyword = s.MyKeyword;
                    request.OtherSite = s.OtherSite;
                    request.OtherKeyword = s.OtherKeyword;
                    requests.Add(request);
                }
                // The status change is made before the refresh so the grid shows every site as
                // checking before any result arrives.
                this.dataGridViewSite.Refresh();
                // Requests are queued before synStartNewTask so that a newly started BeginSearch
                // thread finds them waiting.
                controller.AddNewRequest(requests);
                synStartNewTask();
                return;
            }
            if (st == "selectCheckedRowMenuItem")
            {
                // With no selected row the action does nothing.
                if (this.dataGridViewSite.SelectedRows.Count <= 0)
                    return;
                // The grid row index is used directly as a position in monitorSiteList, so the
                // grid rows must stay in list order. Only the first selected row is checked, even
                // when several are selected.
                LinkMonitorSiteInfo linkMonitorSite = monitorSiteList[this.dataGridViewSite.SelectedRows[0].Index];
                linkMonitorSite.Status = LinkMonitorStatus.RequestChecking;
                LinkMonitorRequestInfo request1 = new LinkMonitorRequestInfo();
                request1.ID = linkMonitorSite.ID;
                request1.UserID = linkMonitorSite.UserID;
                request1.MySite = linkMonitorSite.MySite;
                request1.MyKeyword = linkMonitorSite.MyKeyword;
                request1.OtherSite = linkMonitorSite.OtherSite;
                request1.OtherKeyword = linkMonitorSite.OtherKeyword;
                requests.Add(request1);
                this.dataGridViewSite.Refresh();
                controller.AddNewRequest(requests);
                synStartNewTask();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void btn_showAll_Click(object o, EventArgs e)
        {
            // Clearing isLoadOccurs makes OnDataReload skip rebinding until the flag is set true
            // again.
            isLoadOccurs = false;
            textBoxSiteUrl.Text = "";
            comboBoxGroup.SelectedIndex = 0;
            FillMonitorGroupList();
            // Binds with true here, while OnDataReload binds with false.
            DataBind(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnDataReload(object e, EventArgs g)
        {
            if (isLoadOccurs)
            {
                DataBind(false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void btn_monitorSiteAdd_Click(object e, EventArgs g)
        {
            LinkMonitorSiteAdd f = new LinkMonitorSiteAdd();
            // ShowDialog blocks until the dialog closes, so IsSuccess is read only after the user
            // has finished.
            f.ShowDialog();
            if(f.IsSuccess)
            {
                isLoadOccurs = false;
                comboBoxGroup.SelectedIndex = 0;
                FillMonitorGroupList();
                DataBind(true);
                // StartMonitor runs after the rebind so newly added sites are already in
                // monitorSiteList. Its one-second sleep runs on the calling thread, here the UI
                // thread.
                StartMonitor();
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void btn_batAdd_Click(object e, EventArgs g)
        {
            LinkMonitorSiteBatAdd f = new LinkMonitorSiteBatAdd();
            f.ShowDialog();
            if (f.IsSuccess)
            {
                isLoadOccurs = false;
                comboBoxGroup.SelectedIndex =0;
                FillMonitorGroupList();
                DataBind(true);
                StartMonitor();
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void StartMonitor()
        {
            try
            {
                List<LinkMonitorRequestInfo> requestList = new List<LinkMonitorRequestInfo>();
                List<LinkMonitorSiteInfo> infoList = new List<LinkMonitorSiteInfo>();
                Thread.Sleep(1000);//线程开启后要等待，否则监控列表无内容。
                // Picks only sites that are not already queued and were not checked today, so a site
                // already marked RequestChecking is never queued twice by this method.
                infoList = monitorSiteList.FindAll(s => s.Status != LinkMonitorStatus.RequestChecking && s.UpdateTime < DateTime.Today);
                // For example, a site last updated yesterday at 23:00 qualifies, but one updated
                // today at 08:00 does not, because DateTime.Today is today's midnight. When no
                // site qualifies, nothing is queued and no thread is started.
                if (infoList.Count > 0)
                {
                    foreach (LinkMonitorSiteInfo info in infoList)
                    {
                        info.Status = LinkMonitorStatus.RequestChecking;
                        LinkMonitorRequestInfo request = new LinkMonitorRequestInfo();
                        request.ID = info.ID;
                        request.UserID = info.UserID;
                        request.MySite = info.MySite;
                        request.MyKeyword = info.MyKeyword;
                        request.OtherSite = info.OtherSite;
                        request.OtherKeyword = info.OtherKeyword;
                        requestList.Add(request);
                    }
                    dataGridViewSite.Refresh();
                    controller.AddNewRequest(requestList);
                    synStartNewTask();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or queueing the batch is shown to the user as the
                // full exception text.
                MessageBox.Show(ex.ToString());
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void synStartNewTask()
        {
            // The running checker takes the new requests from its queue; handlers and thread are
            // added once.
            if (downLoadThread != null && downLoadThread.IsAlive)
                return;
            // The result and finish handlers are subscribed just before the new thread starts, so
            // callbacks from the first batch are not missed.
            controller.OnCrawledResult += new OnCrawledResult_LinkMonitor(Controller_OnCrawledResult);
            controller.OnFinished += new TaskDelegate.PrintCrawlStatus(Controller_PrintCrawlStatus);
            // Being a background thread, the checker does not keep the process alive after the
            // main form closes.
            downLoadThread = new Thread(controller.BeginSearch);
            downLoadThread.IsBackground = true;
            downLoadThread.Start();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void MonitorLoop()
        {
            // The value is in milliseconds for Thread.Sleep: 1,800,000 / 60,000 = 30 minutes.
            int second = 1800000;//半小时
            List<LinkMonitorRequestInfo> requestList = null;
            while (true)
            {
                requestList = new List<LinkMonitorRequestInfo>();
                // Each cycle queues every site, whatever its status or UpdateTime. This loop never
                // starts the checker thread itself, so it relies on one already running.
                foreach (LinkMonitorSiteInfo info in monitorSiteList)
                {
                    info.Status = LinkMonitorStatus.RequestChecking;
                    LinkMonitorRequestInfo request = new LinkMonitorRequestInfo();
                    request.ID = info.ID;
                    request.UserID = info.UserID;
                    request.MySite = info.MySite;
                    request.MyKeyword = info.MyKeyword;
                    request.OtherSite = info.OtherSite;
                    request.OtherKeyword = info.OtherKeyword;
                    requestList.Add(request);
                }
                if (requestList != null && requestList.Count > 0)
                {
                    dataGridViewSite.Refresh();
                    controller.AddNewRequest(requestList);
                    Thread.Sleep(second);
                }
                else
                {
                    // While the list is empty it checks again every two seconds rather than
                    // waiting the full 30 minutes.
                    Thread.Sleep(2000);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Controller_OnCrawledResult(LinkMonitorSiteInfo info)
        {
            // Results come in on the checker thread. Invoke re-runs this method on the UI thread
            // and blocks the checker until the row is updated, and the return stops the update
            // from running twice.
            if (InvokeRequired)
            {
                Invoke(new OnCrawledResult_LinkMonitor(Controller_OnCrawledResult), info);
                return;
            }
            LinkMonitorSiteInfo linkInfo = null;
            try
            {
                if (monitorSiteList == null)
                {
                    return;
                }
                // A result is matched by ID; if no row matches, for example after the list was
                // reloaded, the result is dropped without error.
                linkInfo = monitorSiteList.Find(s => s.ID == info.ID);
                if (linkInfo != null)
                {
                    // Only UpdateTime, Status and ExportLink are copied from the result; other
                    // fields of the incoming object are ignored.
                    linkInfo.UpdateTime = info.UpdateTime;
                    linkInfo.Status = info.Status;
                    linkInfo.ExportLink = info.ExportLink;
                    dataGridViewSite.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                // Errors here are only written to the trace output, so a failed row update shows
                // nothing in the UI.
                System.Diagnostics.Trace.WriteLine("MakeResultSiteRowChange方法执行异常！【" + ex.ToString ());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Controller_PrintCrawlStatus(string message)
        {
            if (InvokeRequired)
            {
                // Like the result handler, this re-runs itself on the UI thread before touching
                // the message.
                Invoke(new TaskDelegate.PrintCrawlStatus(Controller_PrintCrawlStatus), message);
                return;
            }
            // For example, a 200-character message is cut to its first 150 characters followed by
            // "……".
            if (message.Length > 150)
            {
                message = message.Substring(0, 150) + "……";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void btn_setting_Click(object e, EventArgs g)
        {
            // The settings dialog is modal, and nothing is reloaded or restarted after it closes.
            new Forms.LinkMonitorSeting().ShowDialog();
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
        {
            // The null check avoids an exception when no handler is subscribed. The event is
            // raised with this control as sender.
            if (ChangeMainFormTab != null)
                ChangeMainFormTab(this, e);
        }


    }
}
