/*
 * Exposes the HTTP API configuration through a static property whose getter calls
 * LorvarixHttpApiConfigManager.GetApiConfig on each access.
 */
namespace Lorvarix.ProxyClient
{
    using Lorvarix.Data.BLL;
    using Lorvarix.Data.Model.Common;

    public class LorvarixHttpApiConfig
    {
        public static LorvarixHttpApiConfigInfo HttpApiConfig
        {
            get
            {
                return LorvarixHttpApiConfigManager.GetApiConfig();
            }
        }
    }
}
