using System;
using System.Text.RegularExpressions;

namespace WinCommon.Util
{
    /// <summary>
    /// 域名帮助类
    /// </summary>
    public static class DomainHelper
    {
        private static readonly Regex WebUrl = new Regex(@"^(https?://)?([a-z0-9]([a-z0-9\-]*[a-z0-9])?\.)+[a-z]{2,}(:\d{1,5})?(/[^\s]*)?$", RegexOptions.IgnoreCase);

        // second-level suffixes under which the main domain keeps three labels
        private static readonly string[] TwoLabelSuffixes = { "com.cn", "net.cn", "org.cn", "gov.cn", "edu.cn", "ac.cn", "co.uk", "com.hk", "com.tw" };

        /// <summary>True for an http(s) address or a bare host with a dotted domain.</summary>
        public static bool IsWebUrl(string url)
        {
            return !string.IsNullOrEmpty(url) && WebUrl.IsMatch(url.Trim());
        }

        /// <summary>The address without a leading http:// or https://.</summary>
        public static string TripHttp_s(this string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url ?? "";
            }
            return Regex.Replace(url, @"^\s*https?://", "", RegexOptions.IgnoreCase);
        }

        /// <summary>The host of an address, in lower case: "http://www.a.com/x?y" gives "www.a.com".</summary>
        public static string GetUrlHost(string url)
        {
            string path = "";
            return GetUrlHost(url, ref path);
        }

        /// <summary>The host, and in path the rest of the address ("" when there is none).</summary>
        public static string GetUrlHost(string url, ref string path)
        {
            string rest = TripHttp_s((url ?? "").Trim());
            int cut = rest.IndexOfAny(new[] { '/', '?', '#' });
            string host = cut < 0 ? rest : rest.Substring(0, cut);
            path = cut < 0 ? "" : rest.Substring(cut);
            int port = host.IndexOf(':');
            if (port >= 0)
            {
                host = host.Substring(0, port);
            }
            return host.ToLower();
        }

        /// <summary>The path and query after the host ("" for a bare host or "/").</summary>
        public static string GetUrlPath(string url)
        {
            string path = "";
            GetUrlHost(url, ref path);
            return path == "/" ? "" : path;
        }

        /// <summary>A host in Unicode: punycode labels ("xn--…") are decoded.</summary>
        public static string ToUnicode(string host)
        {
            if (string.IsNullOrEmpty(host) || host.IndexOf("xn--", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return host ?? "";
            }
            try
            {
                return new System.Globalization.IdnMapping().GetUnicode(host);
            }
            catch (ArgumentException)
            {
                return host;
            }
        }

        /// <summary>The registered domain of an address.</summary>
        public static string GetMainDomain(string url)
        {
            return GetMainDomainByHost(GetUrlHost(url));
        }

        /// <summary>The registered domain of a host: "www.news.a.com.cn" gives "a.com.cn".</summary>
        public static string GetMainDomainByHost(string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                return host ?? "";
            }
            string[] labels = host.ToLower().Split('.');
            if (labels.Length <= 2 || Regex.IsMatch(host, @"^\d+(\.\d+){3}$"))
            {
                return host.ToLower();
            }
            string lastTwo = labels[labels.Length - 2] + "." + labels[labels.Length - 1];
            int keep = Array.IndexOf(TwoLabelSuffixes, lastTwo) >= 0 ? 3 : 2;
            return string.Join(".", labels, labels.Length - keep, keep);
        }
    }
}
