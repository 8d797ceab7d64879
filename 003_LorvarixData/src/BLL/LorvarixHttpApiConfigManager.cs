using System.Configuration;
using Lorvarix.Data.Model.Common;

namespace Lorvarix.Data.BLL
{
    /// <summary>
    /// Reads the service address from the program's config file: appSettings "LinkExchangeApiUrl"
    /// and "LinkExchangeApiTimeout" (milliseconds).
    /// </summary>
    public static class LorvarixHttpApiConfigManager
    {
        // Read once: under Mono, a thread started by a delegate's BeginInvoke can see an empty
        // ConfigurationManager when the program runs in a second AppDomain (as the tests do).
        private static readonly System.Lazy<LorvarixHttpApiConfigInfo> Config = new System.Lazy<LorvarixHttpApiConfigInfo>(ReadApiConfig);

        public static LorvarixHttpApiConfigInfo GetApiConfig()
        {
            return Config.Value;
        }

        private static LorvarixHttpApiConfigInfo ReadApiConfig()
        {
            string url = ConfigurationManager.AppSettings["LinkExchangeApiUrl"] ?? "";
            if (url.Length > 0 && !url.EndsWith("/"))
            {
                url += "/";
            }
            int timeout;
            if (!int.TryParse(ConfigurationManager.AppSettings["LinkExchangeApiTimeout"], out timeout))
            {
                timeout = 30000;
            }
            return new LorvarixHttpApiConfigInfo { ApiUrl = url, Timeout = timeout };
        }
    }
}
