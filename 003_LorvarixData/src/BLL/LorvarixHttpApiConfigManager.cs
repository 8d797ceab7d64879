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
        public static LorvarixHttpApiConfigInfo GetApiConfig()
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
