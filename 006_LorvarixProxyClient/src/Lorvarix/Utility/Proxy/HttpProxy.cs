using System.Net;

namespace Lorvarix.Utility.Proxy
{
    /// <summary>
    /// 代理: the proxy the monitors' page requests go through; StartThread("") sends them direct.
    /// </summary>
    public static class HttpProxy
    {
        private static IWebProxy previous;

        public static void StartThread(string proxyAddress)
        {
            previous = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = string.IsNullOrEmpty(proxyAddress) ? null : new WebProxy(proxyAddress);
        }

        public static void Dispose()
        {
            WebRequest.DefaultWebProxy = previous;
        }
    }
}
