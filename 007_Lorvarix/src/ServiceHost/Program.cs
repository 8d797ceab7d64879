using System.ServiceProcess;

namespace ServiceHost
{
    internal static class Program
    {
        static void Main()
        {
            AppConfiguration.Initialize();
            // Blocks until the service stops.
            ServiceBase.Run(new WindowsService());
        }

        /// <summary>
        /// Runs before Main, so settings load here first and again in Main.
        /// </summary>
        static Program()
        {
            InitializeSettings();
        }

        internal static void InitializeSettings()
        {
            AppConfiguration.Initialize();
        }
    }
}
