using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Lorvarix.Data.DataUtil;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.Shoulu;
using WinCommon.Util;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>Receives one checked monitored link, as stored after the check.</summary>
    public delegate void OnCrawledResult_LinkMonitor(LinkMonitorSiteInfo info);

    /// <summary>Status texts of a monitored link.</summary>
    public static class LinkMonitorStatus
    {
        public const string RequestChecking = "检测中";
        public const string Normal = "正常";
        public const string Abnormal = "异常";
    }

    /// <summary>The monitored links the settings dialog picked, IDs joined by "-".</summary>
    public static class LinkMonitorFormat
    {
        public static string MonitorSitelist { get; set; }
    }

    /// <summary>
    /// 友情链接监控: checks that each partner page (OtherSite) still links to my site with my
    /// keyword, and stores the result. The tab queues links with AddNewRequest(list); the service
    /// runs AddNewRequest() to queue the configured links when they are due. BeginSearch works the
    /// queue until Stop.
    /// </summary>
    public class LinkMonitorController
    {
        private static readonly string ConfigFile = "LinkMonitorConfig.json";
        private static readonly object ConfigLock = new object();
        private readonly Queue<LinkMonitorRequestInfo> requests = new Queue<LinkMonitorRequestInfo>();
        private volatile bool stopped;
        private LinkMonitorConfigInfo config = ReadConfig();

        public event OnCrawledResult_LinkMonitor OnCrawledResult;

        /// <summary>Raised when the queue runs empty.</summary>
        public event TaskDelegate.PrintCrawlStatus OnFinished;

        public void AddNewRequest(List<LinkMonitorRequestInfo> list)
        {
            lock (requests)
            {
                list.ForEach(requests.Enqueue);
                Monitor.PulseAll(requests);
            }
        }

        /// <summary>Every minute, queues the configured user's links whose check is due.</summary>
        public void AddNewRequest()
        {
            while (!stopped)
            {
                LoadConfig();
                AddNewRequest(DueRequests(config, DateTime.Now));
                lock (requests)
                {
                    Monitor.Wait(requests, 60000);
                }
            }
        }

        /// <summary>The configured links not checked within the interval (or today, when daily).</summary>
        private static List<LinkMonitorRequestInfo> DueRequests(LinkMonitorConfigInfo config, DateTime now)
        {
            if (string.IsNullOrEmpty(config.UserID))
            {
                return new List<LinkMonitorRequestInfo>();
            }
            int total = 0;
            string[] ids = (config.MonitorSites ?? "").Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            return LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = config.UserID }, ref total)
                .Where(s => ids.Length == 0 || ids.Contains(s.ID.ToString()))
                .Where(s => config.MonitorByDay ? s.UpdateTime.Date < now.Date : s.UpdateTime <= now.AddHours(-Math.Max(1, config.MonitorInterval)))
                .Select(s => new LinkMonitorRequestInfo { ID = s.ID, UserID = s.UserID, MySite = s.MySite, MyKeyword = s.MyKeyword, OtherSite = s.OtherSite, OtherKeyword = s.OtherKeyword })
                .ToList();
        }

        /// <summary>Checks queued links, on MaxThreadNum threads, until Stop (or this thread is aborted).</summary>
        public void BeginSearch()
        {
            int threads = Math.Max(1, config.MaxThreadNum);
            var workers = Enumerable.Range(0, threads).Select(i => new Thread(Work) { IsBackground = true }).ToList();
            workers.ForEach(t => t.Start());
            try
            {
                workers.ForEach(t => t.Join());
            }
            catch (ThreadAbortException)
            {
                // the service stops its threads by aborting them: the workers end with this one
                Stop();
            }
        }

        private void Work()
        {
            while (!stopped)
            {
                LinkMonitorRequestInfo request;
                lock (requests)
                {
                    while (requests.Count == 0 && !stopped)
                    {
                        Monitor.Wait(requests, 1000);
                    }
                    if (stopped)
                    {
                        return;
                    }
                    request = requests.Dequeue();
                }
                LinkMonitorSiteInfo info = Check(request);
                if (info != null && OnCrawledResult != null)
                {
                    OnCrawledResult(info);
                }
                bool finished;
                lock (requests)
                {
                    finished = requests.Count == 0;
                }
                if (finished && OnFinished != null)
                {
                    OnFinished(request.OtherSite);
                }
            }
        }

        /// <summary>
        /// Fetches the partner page and stores whether it links to my site with my keyword, and
        /// how many links it points out with; null when the link is no longer stored.
        /// </summary>
        private static LinkMonitorSiteInfo Check(LinkMonitorRequestInfo request)
        {
            LinkMonitorSiteInfo info = LinkMonitorSite.GetMonitorSiteList(request.MySite, request.UserID).Find(s => s.ID == request.ID);
            if (info == null)
            {
                return null;
            }
            var page = SiteFriendLinkChecker.LoadPage(request.OtherSite);
            LinkSiteCheckStatusEnum status = SiteFriendLinkChecker.CheckLink(page, request.MySite, request.MyKeyword);
            info.Status = status == LinkSiteCheckStatusEnum.SUCCESS ? LinkMonitorStatus.Normal : LinkMonitorStatus.Abnormal;
            info.ExportLink = SiteFriendLinkChecker.CountExportLinks(page, request.OtherSite);
            info.UpdateTime = DateTime.Now;
            LinkMonitorSite.UpdateMonitorSite(info);
            return info;
        }

        public void Stop()
        {
            stopped = true;
            lock (requests)
            {
                Monitor.PulseAll(requests);
            }
        }

        /// <summary>Re-reads the saved configuration.</summary>
        public void LoadConfig()
        {
            config = ReadConfig();
        }

        /// <summary>The saved configuration; daily, five threads, every link when none is saved.</summary>
        public static LinkMonitorConfigInfo ReadConfig()
        {
            string path = FileDB.SaveDirectory + ConfigFile;
            if (!File.Exists(path))
            {
                return new LinkMonitorConfigInfo { MonitorByDay = true, MonitorInterval = 24, MaxThreadNum = 5, MonitorSites = "" };
            }
            lock (ConfigLock)
            {
                return JsonHelper.JsonDeserialize<LinkMonitorConfigInfo>(File.ReadAllText(path));
            }
        }

        /// <summary>Saves the schedule for the signed-in user, with LinkMonitorFormat's links.</summary>
        public static bool ModifyConfigFileWithLink(bool monitorByDay, int hours, int maxThreadNum, bool monitorByTip)
        {
            var info = new LinkMonitorConfigInfo
            {
                UserID = LoginInfo.CurrentUser.UserID,
                MonitorByDay = monitorByDay,
                MonitorInterval = hours,
                MaxThreadNum = maxThreadNum,
                MonitorByTip = monitorByTip,
                MonitorSites = LinkMonitorFormat.MonitorSitelist ?? ""
            };
            lock (ConfigLock)
            {
                File.WriteAllText(FileDB.SaveDirectory + ConfigFile, JsonHelper.JsonSerializer(info));
            }
            return true;
        }
    }
}
