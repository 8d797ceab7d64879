/*
 * Starts the monitor host's service in-process through reflection, lets one round of its workers
 * run against data seeded here, then stops it. The seed is a keyword rank job with an old history
 * row, a monitored site, and a link-monitor entry. That entry points at a local TinyProxy page
 * carrying the expected link. The test polls the stores until every expected result has landed,
 * then checks that the service's private thread list ends after OnStop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Lorvarix.Data.DAL.KeyWord_New;
using Lorvarix.Data.DAL.SiteSeo;
using Lorvarix.Data.Model.KeyWord_New;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.Proxy;
using Xunit;

namespace Lorvarix.Tests
{
    /// <summary>The monitor service (007), started and stopped as the service host does.</summary>
    [Collection("service")]
    public class MonitorServiceTests
    {
        public MonitorServiceTests()
        {
            TestEnv.Init();
        }

        [Fact]
        public void OneRoundOfEachMonitorLandsInTheStoreAndStopEndsTheThreads()
        {
            using (var pages = new TinyProxy(path => "<html><body><a href=\"http://www.svc-mine.example/\">我的词</a></body></html>"))
            {
                var keywords = new BatchKeyWordRankDAL();
                keywords.Add("技术博客", "www.partner-tech.example");
                // Takes the job just added and saves a rank of 7 back-dated by 100 days, so the
                // wait can see that row removed.
                KeyWordRank_NewInfo job = keywords.GetDueList(DateTime.Now).Last();
                job.BaiduRank = 7;
                keywords.SaveRank(job, DateTime.Now.AddDays(-100));
                new SiteMonitorDAL().Add("www.partner-edu.example");
                TestData.SignIn("svc-1");
                LinkMonitorFormat.MonitorSitelist = "";
                LinkMonitorController.ModifyConfigFileWithLink(false, 1, 2, false);
                LinkMonitorSite.BatchInsertMonitorSite(new List<LinkMonitorSiteInfo> { new LinkMonitorSiteInfo
                    { UserID = "svc-1", MySite = "www.svc-mine.example", MyKeyword = "我的词", OtherSite = "127.0.0.1:" + pages.Port + "/p.html", OtherKeyword = "对方" } });

                Type type = Assembly.Load("MonitorHost").GetType("MonitorHost.MonitorService");
                // The true argument lets Activator use a non-public constructor.
                object service = Activator.CreateInstance(type, true);
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // OnStart is non-public and is called with an empty argument array.
                type.GetMethod("OnStart", flags).Invoke(service, new object[] { new string[0] });
                try
                {
                    int total = 0;
                    // Waits up to 30 seconds for all five results. No job is due within the last
                    // hour, no history row is older than 90 days, the site's index is 8800, every
                    // link is Normal, and the sync timer's address is 127.0.0.1.
                    Ui.WaitUntil(() => keywords.GetDueList(DateTime.Now.AddHours(-1)).Count == 0
                        && keywords.GetHistory(job.ID).All(h => h.CrawlTime > DateTime.Now.AddDays(-90))
                        && new SiteMonitorDAL().GetIndex("www.partner-edu.example") == 8800
                        && LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "svc-1" }, ref total).All(s => s.Status == LinkMonitorStatus.Normal)
                        && SynDataTimer.Current?.IpAddress == "127.0.0.1", 30000);
                    // the site with the keyword is the first row; the history keeps this round only
                    Assert.Equal(new[] { 1 }, keywords.GetHistory(job.ID).Select(h => h.BaiduRank));
                }
                finally
                {
                    // OnStop runs in finally so the workers are stopped even when the wait fails.
                    type.GetMethod("OnStop", flags).Invoke(service, null);
                }
                var threads = (List<Thread>)type.GetField("threads", flags).GetValue(service);
                // Seven worker threads were started, and each must end within five seconds of
                // OnStop.
                Assert.Equal(7, threads.Count);
                Assert.All(threads, t => Assert.True(t.Join(5000)));
            }
        }
    }
}
