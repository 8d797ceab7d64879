/*
 * Entry point that hands one MonitorService to ServiceBase.Run, which blocks until the service
 * stops.
 */
using System.ServiceProcess;

namespace
ServiceStartup
{
    /// <summary>
    /// 主程序
    /// </summary>
    static class ServiceHost
    {
        private static void Main()
        {
            ServiceBase.Run(new
               MonitorHost.MonitorService());
        }
    }
}
