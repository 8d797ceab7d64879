using System;
using System.Collections.Generic;
using System.Threading;
using Lorvarix.Data.DAL.SiteSeo;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.Plugin;
using WinCommon.Crawler;
using WinCommon.Util;

namespace Lorvarix.Utility.SiteSeo
{
    /// <summary>
    /// 网站收录监控: AddNewRequest queues, every minute, the watched sites not looked up for a day;
    /// BeginSearch reads each site's "site:" result page and stores its index count (the index
    /// filter; 0 when the engine holds none).
    /// </summary>
    public class SiteMonitorController
    {
        private const string Engine = "baidu";
        private readonly Queue<string> sites = new Queue<string>();
        private readonly HashSet<string> queued = new HashSet<string>();
        private readonly SiteMonitorDAL dal = new SiteMonitorDAL();

        public void AddNewRequest()
        {
            while (true)
            {
                foreach (string url in dal.GetDueList(DateTime.Now.AddDays(-1)))
                {
                    lock (sites)
                    {
                        if (queued.Add(url))
                        {
                            sites.Enqueue(url);
                            Monitor.PulseAll(sites);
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
                string url;
                lock (sites)
                {
                    while (sites.Count == 0)
                    {
                        Monitor.Wait(sites);
                    }
                    url = sites.Dequeue();
                }
                try
                {
                    SpiderResponse page = new CustomSpider().Crawl(new SpiderRequest(UrlSet.GetUrl(Engine, UrlSet.SiteRecord, url, 10)));
                    int count;
                    if (page != null && page.HttpStatusCode == 200 && int.TryParse(new ShouluFilter().ParseHtml(Engine, url, "", page.HtmlCode), out count))
                    {
                        dal.SaveIndex(url, count, DateTime.Now);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("SiteMonitorController: " + ex.Message);
                }
                lock (sites)
                {
                    queued.Remove(url);
                }
            }
        }
    }
}
