/*
 * Runs queued link checks one at a time on whichever thread calls BeginSearch, while other threads
 * add work with AddNewRequest. The queue is shared under its own lock, and Monitor Wait and Pulse
 * wake the worker when work arrives. Each check goes to SiteFriendLinkChecker.CheckLink, and its
 * status is raised through OnCrawledResult on the worker thread. Stop ends the loop and leaves any
 * waiting requests in the queue.
 */
using System.Collections.Generic;
using System.Threading;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.Shoulu;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>Receives one finished link check.</summary>
    public delegate void OnCrawledResult_LinkCheck(LinkSiteCheckResponseInfo response);

    /// <summary>
    /// 友链检查控制器: a queue of link checks worked through by BeginSearch on its own thread;
    /// each result is raised through OnCrawledResult.
    /// </summary>
    public class LinkSiteCheckController
    {
        private readonly Queue<LinkSiteCheckRequestInfo> requests = new Queue<LinkSiteCheckRequestInfo>();
        private volatile bool stopped;

        public event OnCrawledResult_LinkCheck OnCrawledResult;

        /// <summary>Told how many checks wait, before each one.</summary>
        public TaskDelegate.PrintCrawlStatus DisplayCrawlStatus;

        public void AddNewRequest(List<LinkSiteCheckRequestInfo> list)
        {
            lock (requests)
            {
                list.ForEach(requests.Enqueue);
                Monitor.Pulse(requests);
            }
        }

        /// <summary>Checks queued links until Stop.</summary>
        public void BeginSearch()
        {
            while (!stopped)
            {
                LinkSiteCheckRequestInfo request;
                int left;
                lock (requests)
                {
                    while (requests.Count == 0 && !stopped)
                    {
                        // The one-second timeout makes the loop recheck stopped even when no pulse
                        // comes.
                        Monitor.Wait(requests, 1000);
                    }
                    if (stopped)
                    {
                        return;
                    }
                    request = requests.Dequeue();
                    left = requests.Count;
                }
                // The check runs outside the lock, so new requests can be added during the slow
                // page fetch. left is the count after this request was taken.
                DisplayCrawlStatus?.Invoke(string.Format("正在检查 {0}，剩余 {1}", request.OtherLink, left));
                LinkSiteCheckStatusEnum status = SiteFriendLinkChecker.CheckLink(request.OtherLink, request.MyDomain, request.IdonLink);
                OnCrawledResult?.Invoke(new LinkSiteCheckResponseInfo { Request = request, Status = status });
            }
        }

        public void Stop()
        {
            // stopped is set before PulseAll, so a woken worker sees it and returns.
            stopped = true;
            lock (requests)
            {
                Monitor.PulseAll(requests);
            }
        }
    }
}
