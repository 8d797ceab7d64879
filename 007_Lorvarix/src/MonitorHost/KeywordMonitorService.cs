/*
 * Runs as a Windows service that starts SynDataTimer and the HTTP proxy, then launches seven
 * background threads. The threads are bound to ClientJobController.BeginSearch and to the search,
 * scheduling and request-adding methods of three controllers. The threads are kept in a list built
 * in the constructor, so OnStop can abort each one after disposing the proxy and the timer. Start
 * errors are logged and rethrown, while stop errors are only logged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Lorvarix.ProxyClient;
using Lorvarix.Utility.KeyWordMonitor;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.Proxy;
using Lorvarix.Utility.SiteSeo;
using log4net;
using WinCommon.Util;

namespace MonitorHost
{
    /// <summary>
    /// Class KeywordMonitorService.
    /// </summary>
    internal partial class MonitorService : ServiceBase
    {
        /// <summary>
        /// 线程列表
        /// </summary>
        private List<Thread> threads;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MonitorService()
        {
            // InitializeComponent sets ServiceName to KeywordMonitorService, which must match the
            // name ProjectInstaller registers.
            InitializeComponent();
            // Created here rather than in OnStart, so OnStop still loops over an empty list if
            // OnStart failed before any thread was added.
            threads = new List<Thread>();
        }

        /// <summary>
        /// 服务启动
        /// </summary>
        protected override void OnStart(string[] o)
        {
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            try
            {
                LogHelper.Info("START" + DateTime.Now);
                //同步IP数据计时
                SynDataTimer.BeginTimer();
                HttpProxy.StartThread("");
                var keywordMonitorJobController = new KeyWordMonitorJobController();
                var monitorController = new LinkMonitorController();
                var siteMonitorController = new SiteMonitorController();
                // All seven threads are built before any of them starts, so an exception while
                // constructing a controller leaves no worker running. IsBackground keeps a
                // still-running thread from holding the process open.
                threads.AddRange(new Thread[]
                                   {
                                       new Thread(ClientJobController.BeginSearch) {IsBackground = true},
                                       new Thread(keywordMonitorJobController.BeginSearch) {IsBackground = true},
                                       new Thread(keywordMonitorJobController.JobScheduler) {IsBackground = true},
                                       new Thread(monitorController.BeginSearch) {IsBackground = true},
                                       new Thread(monitorController.AddNewRequest) {IsBackground = true},
                                       new Thread(siteMonitorController.BeginSearch) {IsBackground = true},
                                       new Thread(siteMonitorController.AddNewRequest) {IsBackground = true},
                                   });
                // Threads start in list order; if one Start throws, those already started keep
                // running while the exception goes to the catch below.
                foreach (var thread in threads)
                {
                    thread.Start();
                }
            }
            catch (Exception err)
            {
                // Start failures are logged and rethrown, so the service does not report as running
                // when its workers did not start.
                LogHelper.Info("OnStart: " + err.Message);
                throw;
            }
        }

        /// <summary>
        /// 服务关闭
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                LogHelper.Info("STOP" + DateTime.Now);
                // The proxy and SynDataTimer are disposed before the threads are aborted; an
                // exception at any step is logged and skips the steps after it.
                HttpProxy.Dispose();
                SynDataTimer.Dispose();
                foreach (var thread in threads)
                {
                    // No join follows the abort, so OnStop returns without waiting for the threads
                    // to end.
                    thread.Abort();
                }
            }
            catch (Exception err)
            {
                LogHelper.Info("OnStop: " + err.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true; otherwise only the base
            // cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
