using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinCommon;
using WinCommon.CommonControl.Forms;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility.Shoulu;
using Lorvarix.Utility.Seo;
using System.Threading;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        /// <summary>
        /// The menu item Tag picks the action: export the list to Excel, recheck all sites, or
        /// recheck the selected site. All of them do nothing when the grid is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void contextMenu_ItemClicked(object o, ToolStripItemClickedEventArgs e)
        {
            if (n7K65S7PF3.Rows.Count == 0)
                return;
            List<LinkMonitorRequestInfo> requests = new List<LinkMonitorRequestInfo>();
            string st = (string)e.ClickedItem.Tag;
            if (st == "eWqIitOlOW")
            {
                LinkSiteExportParam export = new LinkSiteExportParam();
                export.LinkSiteList = euBtoWNGUk;
                export.SetExportType(LinkSiteExportType.Excel);
                WriteExportFile(export);
                return;
            }
            //排查情况
            if (st == "txvzc8xljK")
            {
                foreach (LinkMonitorSiteInfo s in euBtoWNGUk)
                {
                    s.Status = LinkMonitorStatus.RequestChecking;
                    LinkMonitorRequestInfo request = new LinkMonitorRequestInfo();
                    request.Domain = s.Domain;
                    request.Link = s.Link;
                    request.TargetSite = s.TargetSite;
                    request.KeyID = s.KeyID;
                    request.Keyword = s.Keyword;
                    requests.Add(request);
                }
                this.n7K65S7PF3.Refresh();
                fPNt0tUywg.AddNewRequest(requests);
                synStartNewTask();
                return;
            }
            if (st == "T5vc5n09IN")
            {
                if (this.n7K65S7PF3.SelectedRows.Count <= 0)
                    return;
                // The selected row index is used as the index into the site list, so grid rows
                // must stay in the same order as the list.
                LinkMonitorSiteInfo linkMonitorSite = euBtoWNGUk[this.n7K65S7PF3.SelectedRows[0].Index];
                linkMonitorSite.Status = LinkMonitorStatus.RequestChecking;
                LinkMonitorRequestInfo request1 = new LinkMonitorRequestInfo();
                request1.Domain = linkMonitorSite.Domain;
                request1.Link = linkMonitorSite.Link;
                request1.TargetSite = linkMonitorSite.TargetSite;
                request1.KeyID = linkMonitorSite.KeyID;
                request1.Keyword = linkMonitorSite.Keyword;
                requests.Add(request1);
                this.n7K65S7PF3.Refresh();
                fPNt0tUywg.AddNewRequest(requests);
                synStartNewTask();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void btn_showAll_Click(object o, EventArgs e)
        {
            // Clears the search text and resets the selector to its first entry before reloading,
            // so the full list is shown.
            TPltlEm7jN = false;
            Awy6TwHWtP.Text = "";
            T7xtzidVVO.SelectedIndex = 0;
            sOStvkUPpg();
            LoadData(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnDataReload(object e, EventArgs g)
        {
            if (TPltlEm7jN)
            {
                LoadData(false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void btn_monitorSiteAdd_Click(object e, EventArgs g)
        {
            LinkMonitorSiteAdd f = new LinkMonitorSiteAdd();
            f.ShowDialog();
            if(f.IsSuccess)
            {
                // After a successful add the list is reloaded first, so StartMonitor sees the new
                // sites and can queue those that are due.
                TPltlEm7jN = false;
                T7xtzidVVO.SelectedIndex = 0;
                sOStvkUPpg();
                LoadData(true);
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
                TPltlEm7jN = false;
                T7xtzidVVO.SelectedIndex =0;
                sOStvkUPpg();
                LoadData(true);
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
                // The comment says the monitor list has no content unless this wait happens after
                // the thread starts; the one-second sleep blocks the calling thread.
                Thread.Sleep(1000);//线程开启后要等待，否则监控列表无内容。
                // Picks only sites that are not already queued and whose next check time has
                // passed, so a site already marked RequestChecking is never queued twice by this
                // method.
                infoList = euBtoWNGUk.FindAll(s => s.Status != LinkMonitorStatus.RequestChecking && s.NextCheckDateTime < Time.Clock.Now);
                if (infoList.Count > 0)
                {
                    foreach (LinkMonitorSiteInfo info in infoList)
                    {
                        info.Status = LinkMonitorStatus.RequestChecking;
                        LinkMonitorRequestInfo request = new LinkMonitorRequestInfo();
                        request.Domain = info.Domain;
                        request.Link = info.Link;
                        request.TargetSite = info.TargetSite;
                        request.KeyID = info.KeyID;
                        request.Keyword = info.Keyword;
                        requestList.Add(request);
                    }
                    n7K65S7PF3.Refresh();
                    fPNt0tUywg.AddNewRequest(requestList);
                    synStartNewTask();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void synStartNewTask()
        {
            // Handlers are added on every call and never removed here, so after N calls each
            // result reaches Controller_OnCrawledResult N times. Repeated updates only overwrite
            // the same fields, but each one also refreshes the grid.
            fPNt0tUywg.OnCrawledResult += new OnCrawledResult_LinkMonitor(Controller_OnCrawledResult);
            fPNt0tUywg.OnFinished += new TaskDelegate.PrintCrawlStatus(Controller_PrintCrawlStatus);
            // A new background thread is started for each batch; IsBackground lets the process
            // exit without waiting for a crawl in progress.
            iRntuorjAB = new Thread(fPNt0tUywg.BeginSearch);
            iRntuorjAB.IsBackground = true;
            iRntuorjAB.Start();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void MonitorLoop()
        {
            // The value is in milliseconds: 1,800,000 ms = 1,800 s = 30 minutes between full
            // rechecks.
            int second = 1800000;//半小时
            List<LinkMonitorRequestInfo> requestList = null;
            // The loop never ends; it queues every site on each pass and sleeps 30 minutes, or 2
            // seconds when the list is empty.
            while (true)
            {
                requestList = new List<LinkMonitorRequestInfo>();
                foreach (LinkMonitorSiteInfo info in euBtoWNGUk)
                {
                    // Unlike StartMonitor, every site is queued here whatever its status or next
                    // check time.
                    info.Status = LinkMonitorStatus.RequestChecking;
                    LinkMonitorRequestInfo request = new LinkMonitorRequestInfo();
                    request.Domain = info.Domain;
                    request.Link = info.Link;
                    request.TargetSite = info.TargetSite;
                    request.KeyID = info.KeyID;
                    request.Keyword = info.Keyword;
                    requestList.Add(request);
                }
                if (requestList != null && requestList.Count > 0)
                {
                    n7K65S7PF3.Refresh();
                    fPNt0tUywg.AddNewRequest(requestList);
                    Thread.Sleep(second);
                }
                else
                {
                    Thread.Sleep(2000);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Controller_OnCrawledResult(LinkMonitorSiteInfo info)
        {
            if (InvokeRequired)
            {
                Invoke(new OnCrawledResult_LinkMonitor(Controller_OnCrawledResult), info);
                return;
            }
            LinkMonitorSiteInfo linkInfo = null;
            try
            {
                if (euBtoWNGUk == null)
                {
                    return;
                }
                // A result is matched by both KeyID and Link; if no row matches, for example after
                // the list was reloaded, the result is dropped without error.
                linkInfo = euBtoWNGUk.Find(s => s.KeyID == info.KeyID && s.Link == info.Link);
                if (linkInfo != null)
                {
                    linkInfo.NextCheckDateTime = info.NextCheckDateTime;
                    linkInfo.Status = info.Status;
                    linkInfo.SnapshotFileName = info.SnapshotFileName;
                    linkInfo.IsRelOk = info.IsRelOk;
                    n7K65S7PF3.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("MakeResultSiteRowChange方法执行异常！【" + ex.ToString ());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Controller_PrintCrawlStatus(string message)
        {
            if (InvokeRequired)
            {
                Invoke(new TaskDelegate.PrintCrawlStatus(Controller_PrintCrawlStatus), message);
                return;
            }
            // Messages longer than 150 characters are cut to 150 and followed by an ellipsis.
            if (message.Length > 150)
            {
                message = message.Substring(0, 150) + "……";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void btn_setting_Click(object e, EventArgs g)
        {
            new Forms.LinkMonitorSeting().ShowDialog();
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
        {
            if (geLtedXegl != null)
                geLtedXegl(this, e);
        }


    }
}
