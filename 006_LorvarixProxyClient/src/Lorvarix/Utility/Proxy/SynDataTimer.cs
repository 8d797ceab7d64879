using System;
using System.Threading;
using Lorvarix.ProxyClient;

namespace Lorvarix.Utility.Proxy
{
    /// <summary>
    /// 同步IP数据计时: every ten minutes the service's public address is read again (IPHelper);
    /// Current holds the last one read.
    /// </summary>
    public static class SynDataTimer
    {
        private static Timer timer;

        public static ProxyData Current { get; private set; }

        public static void BeginTimer()
        {
            timer = new Timer(state => Current = new ProxyData { IpAddress = IPHelper.GetPublicIP(), CreateTime = DateTime.Now }, null, 0, 600000);
        }

        public static void Dispose()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }
    }
}
