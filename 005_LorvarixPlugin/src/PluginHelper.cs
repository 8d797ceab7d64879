/*
 * Static helpers pull fields out of one line of lookup-result HTML. GetDomain prefers the first
 * anchor's href and otherwise cuts the line before a domain label. GetDateTime reads the first
 * blue span and turns relative day words into a formatted local date.
 */
using System;
using Lorvarix.BLL;
using Lorvarix.Data;
using Lorvarix.Data.BLL;
using Lorvarix.Data.Model;
using System.Text.RegularExpressions;

namespace Lorvarix.Plugin
{
    public class PluginHelper
    {
        /// <summary>
        /// Shared by every GetDomain call. Group 1 captures from href's opening quote to the first
        /// quote that is directly followed by '&gt;'.
        /// </summary>
        private static Regex domainRegex = new Regex(@"<a[^<>]*?href=[""'](.*?)[""']>", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// 从查询结果中获取域名
        /// </summary>
        /// <param name="line">查询结果</param>
        /// <returns>域名</returns>
        public static string GetDomain(string line)
        {
            Match m = null;
            string temp = line;
            int index = -1;
            m = domainRegex.Match(line);
            // Match returns a non-null object, so the length check decides whether an anchor was
            // found.
            if (m != null && m.Length > 0)
            {
                // Returns the captured href.
                return m.Groups[1].Value;
            }
            // The label with the strong tag is tried first, so the cut lands before the tag. For
            // "abc查询域名：x", "abc" is returned. With neither label, the whole line comes back.
            if (line.IndexOf("查询域名：<strong>") > -1)
            {
                index = line.IndexOf("查询域名：<strong>");
                temp = line.Substring(0, index);
            }
            else if (line.IndexOf("查询域名：") > -1)
            {
                index = line.IndexOf("查询域名：");
                temp = line.Substring(0, index);
            }
            return temp;

        }

        /// <summary>
        /// 检测最新时间
        /// </summary>
        public static string GetDateTime(string line)
        {
            Match m = null;
            DateTime dt;
            // The pattern is built anew on each call.
            m = new Regex(@"<span class=""blue"">(.*?)<\/span>", RegexOptions.IgnoreCase | RegexOptions.Multiline).Match(line);

            // m.ToString() is the full match, span tags included, so the day words are searched
            // within it. The date uses local time.
            if (m != null && m.ToString().IndexOf("今日") > -1)
            {
                dt = DateTime.Now;
                return dt.ToString("yyyy年MM月dd日");
            }
            else if (m != null && m.ToString().IndexOf("昨日") > -1)
            {
                dt = DateTime.Now.AddDays(-1);
                return dt.ToString("yyyy年MM月dd日");
            }
            else
            {
                if (m != null && m.Length > 0)
                {
                    // The full match, tags included, is returned rather than group 1.
                    return m.ToString();
                }
                return "";
            }
        }

    }
}
