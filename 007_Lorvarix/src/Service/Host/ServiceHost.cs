using System.ServiceProcess;

namespace Service.Host
{
    internal static class ServiceHost
    {
        static void Main()
        {
            // Blocks until the service stops; only works when started by the Service Control
            // Manager.
            ServiceBase.Run(new Services.HostService());
        }
    }
}
