using System.ServiceProcess;
using log4net;
using log4net.Config;
using Lorvarix.Utility;
using FiJIIMPgWAXMlwUquo;

namespace App.Services
{
    internal static class ServiceProgram
    {
        private static void Main()
        {
            // Blocks until the service stops; works only when launched by the Service Control
            // Manager.
            ServiceBase.Run(new ServiceWorker());
        }
    }
}
