using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WinCommon.Util
{
    /// <summary>
    /// 正则帮助类 (case-insensitive, multi-line)
    /// </summary>
    public static class RegexHelper
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Multiline;

        /// <summary>
        /// The first match: the value of its first capture group when the pattern has one,
        /// otherwise the whole match; "" when nothing matches.
        /// </summary>
        public static string GetValue(string input, string pattern)
        {
            if (string.IsNullOrEmpty(input) || string.IsNullOrEmpty(pattern))
            {
                return "";
            }
            Match m = Regex.Match(input, pattern, Options);
            if (!m.Success)
            {
                return "";
            }
            return m.Groups.Count > 1 && m.Groups[1].Success ? m.Groups[1].Value : m.Value;
        }

        /// <summary>
        /// Every whole match, in order.
        /// </summary>
        public static List<string> GetValueList(string input, string pattern)
        {
            var list = new List<string>();
            if (string.IsNullOrEmpty(input) || string.IsNullOrEmpty(pattern))
            {
                return list;
            }
            foreach (Match m in Regex.Matches(input, pattern, Options))
            {
                list.Add(m.Value);
            }
            return list;
        }

        public static MatchCollection GetMatchRegex(string input, string pattern)
        {
            return Regex.Matches(input ?? "", pattern, Options);
        }
    }
}
