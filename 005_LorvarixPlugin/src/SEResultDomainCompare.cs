/*
 * Decides whether a link from a search result page belongs to the site being ranked.
 * IsCurSiteDomain and IsCurDomain clean the link with CleanUrlTail and compare its host with the
 * searched host and, when isMainDomain is set, with the site's main domain. They write curPosition
 * into rank only when they return true. MaybeCurUrl grades a shown link as YES, NOT or MAYBE
 * against a searched URL and path, and hands the cleaned, lowercased link back through linkUrl.
 */
using System;
using System.Collections.Generic;
using Lorvarix.Data.Model.KeyWord;
using WinCommon.Util;
using Lorvarix.BLL;
using Crypto.Support;

namespace Lorvarix.Plugin
{
    /// <summary>
    /// 搜索结果域名后修正
    /// </summary>
    public class SEResultDomainCompare
    {
        /// <summary>
        /// Only a bare host counts as a match here: any link with a real path returns false before
        /// the host checks run, and rank is left as it was.
        /// </summary>
        public static bool IsCurSiteDomain(string urlMainDomain, bool isMainDomain, string value, string searchUrlHost, int curPosition, ref int rank)
        {
            string vv = "";
            string vvMain = "";

            value = CleanUrlTail(System.Web.HttpUtility.UrlDecode(WinCommon.Util.HtmlHelper.TripHtml(value)));
            vv = WinCommon.Util.DomainHelper.GetUrlPath(value);
            // This one path value is treated the same as no path.
            if (vv.Equals(CryptoHelper.DecodeResourceString(296)))
            {
                vv = string.Empty;
            }
            vvMain = WinCommon.Util.DomainHelper.GetUrlHost(PluginHelper.GetDomain(value).ToLower());
            WinCommon.Util.DomainHelper.GetMainDomainByHost(vvMain);

            if (vv.Length != 0)
            {
                return false;
            }

            //搜索结果和当前域名相等
            if (vvMain.Equals(searchUrlHost))
            {
                rank = curPosition;
                return true;
            }

            //检查是否在当前域名内
            if (isMainDomain)
            {
                // With isMainDomain set, both the main domain itself and that domain with a fixed
                // prefix are accepted.
                if (urlMainDomain.Equals(vvMain) || vvMain.Equals(CryptoHelper.DecodeResourceString(650) + urlMainDomain))
                {
                    rank = curPosition;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 搜索结果域名后修正,判定当前URl是不是当前域名,支持泛域名
        /// </summary>
        /// <param name="searchUrlHost">搜索引擎返回链接的域名，如 baidu.com</param>
        public static bool IsCurDomain(string urlMainDomain, bool isMainDomain, string value,string searchUrlHost, int curPosition, ref int rank)
        {
            string vv = "";
            string vvMain = "";
            string vvMainDomain = "";

            string url = CleanUrlTail(System.Web.HttpUtility.UrlDecode(WinCommon.Util.HtmlHelper.TripHtml(value)));
            vv = WinCommon.Util.DomainHelper.GetUrlPath(url);
            // The test reads the raw value, not the cleaned url; when the text is missing, vv is
            // set to a non-empty value, so the path check further down returns false.
            if (!value.Contains(CryptoHelper.DecodeResourceString(662)))
            {
                vv = CryptoHelper.DecodeResourceString(662);
            }

            vvMain = WinCommon.Util.DomainHelper.GetUrlHost(PluginHelper.GetDomain(url).ToLower());
            vvMainDomain = WinCommon.Util.DomainHelper.GetMainDomainByHost(vvMain);

            //搜索结果域名
            if (vvMain.Equals(searchUrlHost))
            {
                rank = curPosition;
                return true;
            }

            //检查是否在当前域名内
            if (isMainDomain)
            {
                if (urlMainDomain.Equals(vvMainDomain))
                {
                    rank = curPosition;
                    return true;
                }
            }

            // The two host checks above can return true for any link. The prefix match below is
            // reached only for searched hosts of at least 20 characters and only when vv is empty.
            if (searchUrlHost.Length < 20)
            {
                return false;
            }
            if (vv.Length != 0)
            {
                return false;
            }
            // Accepts a link whose host is the start of the searched host.
            if (searchUrlHost.StartsWith(vvMain))
            {
                rank = curPosition;
                return true;
            }
            return false;
        }


        /// <summary>
        /// 判定当前URl是不是当前域名,支持泛域名
        /// </summary>
        /// <returns>是不是</returns>
        public static UrlRankEum MaybeCurUrl(string searchEngine, string domain, string searchUrl, string searhUrlPath,
            string value, bool fuzzyQuery, ref string linkUrl)
        {
            string vv = "";
            string vvHost = "";
            string urlPath = null;

            // A link holding either of these two markers, or whose stripped text lacks the third,
            // is rejected at once.
            if (value.IndexOf(CryptoHelper.DecodeResourceString(672)) != -1)
            {
                return UrlRankEum.NOT;
            }
            if (value.IndexOf(CryptoHelper.DecodeResourceString(698)) != -1)
            {
                return UrlRankEum.NOT;
            }
            if (WinCommon.Util.HtmlHelper.TripHtml(value).IndexOf(CryptoHelper.DecodeResourceString(726)) == -1)
            {
                return UrlRankEum.NOT;
            }

            vv = System.Web.HttpUtility.HtmlDecode(WinCommon.Util.HtmlHelper.TripHtml(value));
            vvHost = string.Empty;
            searchUrl = WinCommon.Util.DomainHelper.TripHttp_s(searchUrl);
            vv = CleanUrlTail(vv).ToLower();
            linkUrl = vv;

            vvHost = WinCommon.Util.DomainHelper.GetUrlHost(vv, ref urlPath);
            if (vvHost.EndsWith(CryptoHelper.DecodeResourceString(662)))
            {
                // Drops the last three characters when the host ends with that text.
                vvHost = vvHost.Remove(vvHost.Length - 3);
            }

            // In fuzzy mode any host ending in the domain is a YES, but only when no searched path
            // is given.
            if (fuzzyQuery && vvHost.EndsWith(domain) && searhUrlPath.Length == 0)
            {
                return UrlRankEum.YES;
            }

            //搜索结果域名
            if (vvHost.Equals(domain) || vvHost.EndsWith(CryptoHelper.DecodeResourceString(726) + domain))
            {
                if (searhUrlPath.Length == 0)
                {
                    return UrlRankEum.YES;
                }
            }

            if (vv.StartsWith(searchUrl))
            {
                return UrlRankEum.YES;
            }

            // A subdomain whose main domain is the searched domain is rebuilt as domain plus path
            // and checked further. Any other host not found inside domain is a MAYBE, and one
            // found inside it is a NOT.
            if (!vvHost.Equals(domain))
            {
                if (WinCommon.Util.DomainHelper.GetMainDomainByHost(vvHost).Equals(domain))
                {
                    vv = string.Concat(domain, urlPath);
                }
                else if (domain.IndexOf(vvHost) == -1)
                {
                    return UrlRankEum.MAYBE;
                }
                else
                {
                    return UrlRankEum.NOT;
                }
            }

            // A position of 0 or -1 means the marker is missing or sits at the very start. Engines
            // matching this one's code then get NOT, and the rest get YES on a prefix match or
            // MAYBE otherwise.
            int index = vv.IndexOf(CryptoHelper.DecodeResourceString(662));
            if (index <= 0)
            {
                if (searchEngine.Equals(CryptoHelper.DecodeResourceString(732)))
                {
                    return UrlRankEum.NOT;
                }
                if (vv.StartsWith(searchUrl))
                {
                    return UrlRankEum.YES;
                }
                return UrlRankEum.MAYBE;
            }
            // Cuts the link at the marker, so only the text shown before it is compared with the
            // searched URL.
            vv = vv.Substring(0, index);

            urlPath = WinCommon.Util.DomainHelper.GetUrlPath(vv);
            if (vv.StartsWith(searchUrl))
            {
                return UrlRankEum.YES;
            }
            // The link was cut short: it may be the searched URL only when the searched path
            // begins with the part of the path that is shown; otherwise it is another page.
            if (!searhUrlPath.StartsWith(urlPath, StringComparison.OrdinalIgnoreCase))
            {
                return UrlRankEum.NOT;
            }
            return UrlRankEum.MAYBE;
        }

        /// <summary>
        /// Cuts the URL at the first match of each of three delimiters in turn, so whatever follows
        /// them plays no part in host and path comparisons.
        /// </summary>
        private static string CleanUrlTail(string url)
        {
            url = SubstringBeforeDelimiter(url, CryptoHelper.DecodeResourceString(432));
            url = SubstringBeforeDelimiter(url, CryptoHelper.DecodeResourceString(438));
            url = SubstringBeforeDelimiter(url, CryptoHelper.DecodeResourceString(748));
            return url;
        }

        /// <summary>
        /// Only a delimiter found after position 0 cuts the value. For "ab;cd" with ";", the result
        /// is "ab". A delimiter at the start, or none at all, leaves the value unchanged.
        /// </summary>
        private static string SubstringBeforeDelimiter(string value, string delimiter)
        {
            int index = value.IndexOf(delimiter);
            if (index > 0)
            {
                value = value.Substring(0, index);
            }
            return value;
        }
    }
}
