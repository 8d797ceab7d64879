using Lorvarix.Utility.LinkExchange.Api;

namespace Lorvarix.Utility.Proxy
{
    public static class IPHelper
    {
        /// <summary>The address the service sees this client at; "" when it can't be asked.</summary>
        public static string GetPublicIP()
        {
            return ApiClient.Post<string>("IPApi/GetPublicIP", new object()) ?? "";
        }
    }
}
