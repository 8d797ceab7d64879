using System.Runtime.CompilerServices;
using System.ServiceProcess;

namespace Lorvarix.SEO.Service
{
  internal static class Program
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Main()
    {
      // Blocks until the service control manager stops the service.
      ServiceBase.Run(new SeoService());
    }
  }
}
