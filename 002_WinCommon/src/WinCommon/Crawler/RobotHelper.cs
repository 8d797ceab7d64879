/*
 * Decides whether a crawler may fetch a path on a host by downloading that host's robots.txt over
 * plain HTTP and checking its rules. The public method fetches the file and splits it into lines.
 * It asks the private overload about the Baidu spider name first and, only if that is refused,
 * about the Google name. The page is allowed if either name is allowed, and any failure or non-200
 * reply also counts as allowed.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using WinCommon;

namespace WinCommon.Crawler
{
    public class RobotHelper
    {
        public static bool IsAllowUrl(string host, string path)
        {
            try
            {
                // Both an empty path and "/default.html" become the empty string, so a rule such
                // as "/" (regex "^/") does not match them.
                if (path.Length == 0 || path == "/default.html")
                {
                    path = "";
                }
                var webRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}/robots.txt", host));
                webRequest.Method = "GET";
                // With redirects off, a 3xx reply is returned rather than followed, so it reaches
                // the status check below and counts as allowed.
                webRequest.AllowAutoRedirect = false;
                webRequest.UserAgent = SpiderAgent.Normal;
                webRequest.Accept = "*/*";
                webRequest.Proxy = null;
                webRequest.Timeout = RequestHeader.PageRequestTime;
                webRequest.ReadWriteTimeout = RequestHeader.PageRequestTime;
                webRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                var response = (HttpWebResponse)webRequest.GetResponse();
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    response.Close();
                    return true;
                }

                string str;
                using (var s = new StreamReader(response.GetResponseStream(), Encoding.ASCII))
                {
                    str = s.ReadToEnd();
                }
                // Splitting on each newline character with RemoveEmptyEntries drops blank lines,
                // so only the next User-agent line ends a group.
                var article = str.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                bool baiduCan = IsAllowUrl(Baidu_GoogleSpiderName.BaiduSpider, article, path);
                if (baiduCan)
                {
                    return true;
                }
                bool googleCan = IsAllowUrl(Baidu_GoogleSpiderName.GoogleSpider, article, path);
                // baiduCan is always false at this point, so the result is simply googleCan.
                if (!baiduCan && !googleCan)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // Errors end up here, including 4xx/5xx replies, which GetResponse throws as
                // WebException, so they allow the URL.
                return true;
            }
        }



        /// <summary>
        /// Scans the lines in order, recognising directives only by their first letter (u, a or d).
        /// flag marks being inside a group whose agent matched, and lastWasAgent lets consecutive
        /// User-agent lines share one group. The first Allow or Disallow in a matching group that
        /// fits the path decides the result; true means allowed.
        /// </summary>
        private static Boolean IsAllowUrl(string agent, string[] robots, string fullUrl)
        {
            var flag = false;
            var lastWasAgent = false;
            for (var i = 0; i < robots.Length; i++)
            {
                var item = new RobotInstruction(robots[i]);
                if (string.IsNullOrEmpty(item.Instruction))
                {
                    continue;
                }
                var instruction = Char.ToLower(item.Instruction[0]);
                if (instruction != 'u' && instruction != 'a' && instruction != 'd')
                {
                    continue;
                }
                if (instruction == 'u')
                {
                    // Reaching the next User-agent line after a matching group's rules means no rule in
                    // that group matched, so the page is allowed.
                    if (flag && !lastWasAgent)
                    {
                        return true;
                    }
                    var userAgent = item.UrlOrAgent.Trim();
                    // A User-agent value of "*" or containing a space is treated as matching any agent.
                    flag = (flag && lastWasAgent) || userAgent == "*" || userAgent.IndexOf(" ") >= 0 || agent.IndexOf(userAgent, StringComparison.CurrentCultureIgnoreCase) > -1;
                    lastWasAgent = true;
                    continue;
                }
                lastWasAgent = false;
                if (!flag)
                {
                    continue;
                }
                var urlOrAgent = item.UrlOrAgent.Trim();
                if (urlOrAgent.Length == 0)
                {
                    // An empty Disallow allows everything and returns true, while an empty Allow
                    // returns false.
                    return instruction == 'd';
                }
                if (urlOrAgent == "/default.html")
                {
                    return instruction == 'a';
                }
                // For example, "/a*b$" escapes to "/a\*b\$" and then becomes "/a[\s\S]*b\$"; the
                // next step turns the trailing "\$" into a real "$" anchor.
                urlOrAgent = Regex.Escape(urlOrAgent.Replace(" ", "")).Replace(@"\*", @"[\s\S]*"); //去掉空格,转义后正则转换 *      
                if (urlOrAgent.EndsWith(@"\$"))
                {
                    urlOrAgent = urlOrAgent.Substring(0, urlOrAgent.Length - 2) + "$";
                }

                // The leading "^" means the rule only matches at the start of the path.
                var regex = new Regex("^" + urlOrAgent, RegexOptions.IgnoreCase);
                var isMatch = regex.IsMatch(fullUrl);
                if (isMatch)
                {
                    return instruction == 'a';
                }
            }
            // No deciding rule was found, including the case where no group matched, so the URL is
            // allowed.
            return true;
        }
    }
}
