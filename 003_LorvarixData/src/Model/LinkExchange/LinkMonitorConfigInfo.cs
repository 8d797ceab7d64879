namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>
    /// 友情链接监控配置: when the links are checked (daily, or every MonitorInterval hours), with
    /// how many threads, and which monitored links (their IDs joined by "-"; empty for all).
    /// </summary>
    public class LinkMonitorConfigInfo
    {
        public string UserID { get; set; }

        public bool MonitorByDay { get; set; }

        /// <summary>Hours between two checks of a link when not checked daily.</summary>
        public int MonitorInterval { get; set; }

        public int MaxThreadNum { get; set; }

        /// <summary>Tell the user when a check finds a link gone.</summary>
        public bool MonitorByTip { get; set; }

        public string MonitorSites { get; set; }
    }
}
