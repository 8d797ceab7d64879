using System;
using System.Configuration;
using System.Web;

namespace Lorvarix.Data.Model.Proxy
{
    /// <summary>
    /// 搜索引擎查询地址: the result-page address of a lookup. The engine is named by the key
    /// (Baidu unless it names Google or 360); the "SearchEngineUrl" setting of the program's config,
    /// when set, takes the place of every engine's host.
    /// </summary>
    public static class UrlSet
    {
        /// <summary>site: lookup, the pages an engine has of a site.</summary>
        public const int SiteRecord = 6;

        /// <summary>Whether one page is indexed.</summary>
        public const int PageRecord = 15;

        /// <summary>The page's snapshot.</summary>
        public const int SnapShot = 4;

        /// <summary>
        /// Read once: Mono's configuration can answer empty when several threads read it first
        /// at the same time.
        /// </summary>
        private static readonly string SearchEngineUrl = ConfigurationManager.AppSettings["SearchEngineUrl"];

        public static string GetUrl(string engineKey, int selector, string url, int count)
        {
            string engine = (engineKey ?? "").IndexOf("Google", StringComparison.OrdinalIgnoreCase) >= 0 ? "google"
                : (engineKey ?? "").IndexOf("360", StringComparison.Ordinal) >= 0 ? "so360" : "baidu";
            string query = selector == SiteRecord ? "site:" + url : url;
            string setting = SearchEngineUrl;
            if (!string.IsNullOrEmpty(setting))
            {
                return string.Format("{0}?engine={1}&type={2}&q={3}&rn={4}", setting, engine, selector, HttpUtility.UrlEncode(query), count);
            }
            switch (engine)
            {
                case "google":
                    return string.Format("https://www.google.com/search?q={0}&num={1}", HttpUtility.UrlEncode(query), count);
                case "so360":
                    return string.Format("https://www.so.com/s?q={0}", HttpUtility.UrlEncode(query));
                default:
                    return string.Format("https://www.baidu.com/s?wd={0}&rn={1}", HttpUtility.UrlEncode(query), count);
            }
        }
    }
}
