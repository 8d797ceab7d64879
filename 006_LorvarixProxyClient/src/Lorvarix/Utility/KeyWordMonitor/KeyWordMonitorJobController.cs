using System;
using System.Collections.Generic;
using System.Threading;
using Lorvarix.Data.DAL.KeyWord_New;
using Lorvarix.Data.Model.KeyWord_New;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.Plugin;
using WinCommon.Crawler;
using WinCommon.Util;

namespace Lorvarix.Utility.KeyWordMonitor
{
    /// <summary>
    /// 关键词排名监控: JobScheduler queues, every minute, the watched keywords not looked up for a
    /// day; BeginSearch reads each keyword's result page and stores the page's rank on it (the
    /// keyword position filter; 1000 when it is not there) with a history row.
    /// </summary>
    public class KeyWordMonitorJobController
    {
        private const string Engine = "baidu";
        private readonly Queue<KeyWordRank_NewInfo> jobs = new Queue<KeyWordRank_NewInfo>();
        private readonly HashSet<int> queued = new HashSet<int>();
        private readonly BatchKeyWordRankDAL dal = new BatchKeyWordRankDAL();

        public void JobScheduler()
        {
            while (true)
            {
                foreach (KeyWordRank_NewInfo job in dal.GetDueList(DateTime.Now.AddDays(-1)))
                {
                    lock (jobs)
                    {
                        if (queued.Add(job.ID))
                        {
                            jobs.Enqueue(job);
                            Monitor.PulseAll(jobs);
                        }
                    }
                }
                Thread.Sleep(60000);
            }
        }

        public void BeginSearch()
        {
            while (true)
            {
                KeyWordRank_NewInfo job;
                lock (jobs)
                {
                    while (jobs.Count == 0)
                    {
                        Monitor.Wait(jobs);
                    }
                    job = jobs.Dequeue();
                }
                try
                {
                    SpiderResponse page = new CustomSpider().Crawl(new SpiderRequest(UrlSet.GetUrl(Engine, 0, job.KeyWord, 50)));
                    if (page != null && page.HttpStatusCode == 200)
                    {
                        job.BaiduRank = Convert.ToInt32(new KeyWord_PositionFilter().ParseHtml(Engine, "natural", job.Url, page.HtmlCode));
                        dal.SaveRank(job, DateTime.Now);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("KeyWordMonitorJobController: " + ex.Message);
                }
                lock (jobs)
                {
                    queued.Remove(job.ID);
                }
            }
        }
    }

    /// <summary>
    /// 客户数据维护: the service's upkeep of what its clients keep in the monitor store; once an
    /// hour it drops keyword rank history older than 90 days.
    /// </summary>
    public static class ClientJobController
    {
        public static void BeginSearch()
        {
            while (true)
            {
                new BatchKeyWordRankDAL().DeleteHistoryBefore(DateTime.Now.AddDays(-90));
                Thread.Sleep(3600000);
            }
        }
    }
}
