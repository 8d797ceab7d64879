/*
 * Bootstraps the runtime and then starts one SeoService instance under the Windows service host,
 * with the bootstrap step running before any service code.
 */
namespace Lorvarix.SEO.Service
{
    internal static class Program
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void Main()
        {
            RuntimeBootstrap.Initialize();

            // ServiceBase.Run blocks until the service stops and only works when the Service
            // Control Manager launches the process.
            System.ServiceProcess.ServiceBase.Run(new SeoService());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Program(){Initialize();}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue(){return true;}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse(){return false;}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            RuntimeBootstrap.Initialize();
        }
    }
}
