using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.Proxy;
using WinCommon.Crawler;
using WinCommon.Util;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>
    /// 网站SEO数据抓取: asks the search engines how many pages of each queued site they hold (the
    /// site: lookup of <see cref="UrlSet"/>; a site page's own lookup for a page) and reports each
    /// figure, then the site as done.
    /// </summary>
    public class LinkSiteSeoController
    {
        private static readonly Regex ResultCount = new Regex(@"(?:约|About )([\d,]+)", RegexOptions.Compiled);

        private readonly LinkedList<string> jobs = new LinkedList<string>();
        private readonly AutoResetEvent jobAdded = new AutoResetEvent(false);
        private volatile bool stopped;

        public event Action<string> OnCompleted;
        public event Action<LinkSiteSeoResponseInfo> OnCrawledResult;
        public event Action<string> PrintCrawlStatus;

        /// <summary>Queues the sites; priority ones go before those already waiting.</summary>
        public void AddNewJob(IList<string> urls, bool isPriority)
        {
            lock (jobs)
            {
                foreach (string url in urls)
                {
                    if (string.IsNullOrEmpty(url) || jobs.Contains(url)) continue;
                    if (isPriority) jobs.AddFirst(url); else jobs.AddLast(url);
                }
            }
            jobAdded.Set();
        }

        /// <summary>Works the queue until Stop; run it on its own thread.</summary>
        public void BeginSearch()
        {
            while (!stopped)
            {
                string url = null;
                lock (jobs)
                {
                    if (jobs.Count > 0)
                    {
                        url = jobs.First.Value;
                        jobs.RemoveFirst();
                    }
                }
                if (url == null)
                {
                    jobAdded.WaitOne(1000);
                    continue;
                }
                Crawl(url);
            }
        }

        public void Stop()
        {
            stopped = true;
            jobAdded.Set();
        }

        private void Crawl(string url)
        {
            string path = "";
            string host = DomainHelper.GetUrlHost(url, ref path);
            // A site page is asked for its own figure with its full address, as the grid's cell
            // click asks for it; a site for the pages of its host.
            bool page = path.Length > 1;
            Func<string, string> lookup = engine => page ? UrlSet.GetUrl(engine, UrlSet.PageRecord, url, 100) : UrlSet.GetUrl(engine, UrlSet.SiteRecord, host, 10);
            Search(url, SeoDataType.BAIDU_SHOULU, lookup("Baidu"));
            Search(url, SeoDataType.GOOGLE_SHOULU, lookup("Google"));
            Search(url, SeoDataType.SO360_SHOULU, lookup("360"));
            OnCompleted?.Invoke(url);
        }

        private void Search(string url, SeoDataType type, string searchUrl)
        {
            if (stopped) return;
            PrintCrawlStatus?.Invoke(searchUrl);
            try
            {
                SpiderResponse response = new CustomSpider().Crawl(new SpiderRequest(searchUrl));
                Match match = ResultCount.Match(response.HtmlCode ?? "");
                // A page without a count means the engine holds no page of the site.
                string result = match.Success ? match.Groups[1].Value.Replace(",", "") : "0";
                OnCrawledResult?.Invoke(new LinkSiteSeoResponseInfo { Url = url, RequestType = type, Result = result });
            }
            catch (Exception ex)
            {
                LogHelper.Warn("SEO查询失败 " + searchUrl + ": " + ex.Message);
            }
        }
    }
}
