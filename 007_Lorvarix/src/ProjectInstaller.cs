/*
 * Registers the service for installation: RunInstaller lets installer tooling find this class, and
 * InitializeComponent adds a process installer running under LocalSystem and a service installer
 * with automatic start.
 */
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;
using System.Runtime.CompilerServices;

namespace
KeywordToolService
{
    /// <summary>
    /// ProjectInstaller 的摘要说明
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private IContainer
          components;
        private ServiceProcessInstaller
          spi;

        private ServiceInstaller
          si;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectInstaller()
        {
            InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose
         (bool disposing)
        {
            if (disposing &&
              components !=
              null)
            {
                components.Dispose()
                  ;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The ServiceName given to the service installer has to equal the ServiceName that
        /// MonitorService sets, or the installed entry will not match the running service.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void
       InitializeComponent()
        {
            spi = new
              ServiceProcessInstaller();
            si = new
              ServiceInstaller();
            spi.Account = ServiceAccount.LocalSystem;
            spi.Password =
              null;
            spi.Username =
              null;
            si.Description =
              "关键词监控";
            si.DisplayName =
              "关键词监控服务";
            si.ServiceName =
              "KeywordMonitorService";
            si.StartType =
              ServiceStartMode.Automatic;

            Installers.AddRange(
              new Installer[] { spi, si });
        }
    }
}
