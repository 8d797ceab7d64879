/*
 * Turns search-result HTML into a JSON list of related-word entries, each pairing a words string
 * with a source label. ParseHtml looks up the engine's rule under key "25", strips style and
 * script markup and optionally narrows the HTML to the rule's content group. It then hands the
 * rule, the serialized list of requested sub-items and the HTML to parseHtmlFormContentReg. That
 * method picks a row-pattern index per sub-item and asks parseHtmlFormMainRegPattern for that one
 * pattern's matches. It then keeps the whole result or splits it into per-line entries.
 */
namespace Lorvarix.Plugin
{
    using Lorvarix.Data.Model.RelatedWord;
    using Crypto.Support;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;
    using WinCommon.Util;

    /// <summary>
    /// Filter for related-word results gathered from several sub-sources in one page.
    /// </summary>
    public class RelatedWordsAllFilter : IFilter
    {
        /// <summary>
        /// Returns a fixed decoded string for an empty result and "-3" when the engine has no rule;
        /// otherwise returns the JSON built from extensionInfo and the cleaned HTML.
        /// </summary>
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            if (Lorvarix.Data.BLL.SearchResult.IsEmptyResult(searchengineCode, htmlCode))
            {
                return CryptoHelper.DecodeResourceString(0);
            }
            var rule = Lorvarix.BLL.PluginRuleHelper.GetPluginRule(searchengineCode, "25");
            if (rule == null)
            {
                return "-3";
            }
            htmlCode = WinCommon.Util.HtmlHelper.TripBaiduStyle_Script(htmlCode);
            // Without a content pattern the whole stripped page is searched by the row patterns.
            if (!string.IsNullOrEmpty(rule.ContentReg))
            {
                htmlCode = this.parseContentHtml(htmlCode, rule.ContentReg);
            }
            return this.parseHtmlFormContentReg(rule, extensionInfo, htmlCode);
        }

        /// <summary>
        /// Parameter s is the JSON array of requested sub-items and t is the HTML to search;
        /// entries are collected across all sub-items into one list.
        /// </summary>
        private string parseHtmlFormContentReg(Lorvarix.Data.Model.Proxy.Seo_regruleInfo o, string s, string t)
        {
            string separator = CryptoHelper.DecodeResourceString(20);
            List<RelatedWordSearchSubItem> allRelatedWordItems = WinCommon.Util.JsonHelper.JsonDeserialize<List<RelatedWordSearchSubItem>>(s);
            string url = string.Empty;
            int flag = 0;
            List<RWResponseHtml> datalist = new List<RWResponseHtml>();
            foreach (RelatedWordSearchSubItem item in allRelatedWordItems)
            {
                // The flag doubles as the index of the row pattern to run: 0 and 1 each select
                // their own pattern, while the six listed sources all share pattern 3.
                switch (item)
                {
                    case RelatedWordSearchSubItem.LorvaRixKuaiZhao:
                        flag = 0;
                        break;

                    case RelatedWordSearchSubItem.TianYa:
                        flag = 1;
                        break;

                    case RelatedWordSearchSubItem.ZhiDaoWenDa:
                    case RelatedWordSearchSubItem.WangCai:
                    case RelatedWordSearchSubItem.Tianyancha:
                    case RelatedWordSearchSubItem.QCC:
                    case RelatedWordSearchSubItem.Wenxinnet:
                    case RelatedWordSearchSubItem.ASHUJU:
                        flag = 3;
                        break;
                }
                url = RelatedWordSearchSubItemName.GetSearchItemName(item);
                string contentHtml = this.parseHtmlFormMainRegPattern(o, flag, url, t);
                // For flags 0 and 1 the separator-joined matches form one entry labelled with the
                // item name.
                if (flag != 3)
                {
                    RWResponseHtml data = new RWResponseHtml();
                    data.Words = contentHtml;
                    data.RWFrom = url;
                    datalist.Add(data);
                    continue;
                }
                // Pattern 3 output holds one group per line, so each line is examined separately.
                string[] lines = contentHtml.Split(new char[] { '\n' });
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    // For this decoded item name the source label is taken from the line itself
                    // rather than from the name.
                    if (url == CryptoHelper.DecodeResourceString(638))
                    {
                        // Example: a line "<sep>Name<sep>w1<sep>w2" first loses its leading
                        // separator, giving "Name<sep>w1<sep>w2", so RWFrom becomes "Name" and
                        // Words "w1<sep>w2". Lines without a second separator are dropped.
                        string words = line.StartsWith(separator) ? line.Remove(0, line.IndexOf(separator) + 1) : line;
                        if (!string.IsNullOrEmpty(words) && (words.IndexOf(separator) != -1))
                        {
                            RWResponseHtml data = new RWResponseHtml();
                            data.Words = words.Substring(words.IndexOf(separator) + 1);
                            data.RWFrom = words.Substring(0, words.IndexOf(separator));
                            datalist.Add(data);
                        }
                    }
                    else if (line.Contains(url))
                    {
                        // Other shared-pattern sources keep only lines mentioning their own name,
                        // with that name removed from the words.
                        RWResponseHtml data = new RWResponseHtml();
                        data.Words = line.Replace(url, "");
                        data.RWFrom = url;
                        datalist.Add(data);
                    }
                }
            }
            return JsonHelper.JsonSerializer(datalist);
        }

        /// <summary>
        /// Applies only the row pattern at index s to the HTML u and returns tag-stripped, trimmed
        /// group values joined by the separator. An empty pattern list yields "".
        /// </summary>
        private string parseHtmlFormMainRegPattern(Lorvarix.Data.Model.Proxy.Seo_regruleInfo o, int s, string t, string u)
        {
            string separator = CryptoHelper.DecodeResourceString(20);
            string lineBreak = CryptoHelper.DecodeResourceString(48);
            string groupName = CryptoHelper.DecodeResourceString(6);
            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Multiline;
            StringBuilder builder = new StringBuilder();
            if (o.RowRegPatternList.Length <= 0)
            {
                return builder.ToString();
            }
            // A decoded token in the stored list is turned into a line break before splitting,
            // giving one pattern per line.
            string[] strArray = o.RowRegPatternList.Replace(CryptoHelper.DecodeResourceString(40), lineBreak).Split(new char[] { '\n' });
            for (int i = 0; i < strArray.Length; i++)
            {
                // Indexes other than s are skipped, so at most one pattern runs per call.
                if (i != s)
                {
                    continue;
                }
                string pattern = strArray[i];
                if (i != 3)
                {
                    builder = new StringBuilder();
                    foreach (Match match in Regex.Matches(u, pattern, options))
                    {
                        // Empty values after stripping tags are skipped so no doubled separators
                        // appear.
                        string str = WinCommon.Util.HtmlHelper.TripHtml(match.Groups[groupName].Value).Trim();
                        if (str.Length == 0)
                        {
                            continue;
                        }
                        if (builder.Length > 0)
                        {
                            builder.Append(separator);
                        }
                        builder.Append(WinCommon.Common.StringHelper.Trim(str));
                    }
                }
                else
                {
                    // The main pattern's matches act as headings: a row value equal to a heading
                    // starts a new line.
                    MatchCollection mainMatches = Regex.Matches(u, o.MainRegPattern, options);
                    MatchCollection rowMatches = Regex.Matches(u, pattern, options);
                    List<string> list = new List<string>();
                    foreach (Match match in mainMatches)
                    {
                        list.Add(WinCommon.Util.HtmlHelper.TripHtml(match.Groups[groupName].Value));
                    }
                    builder = new StringBuilder();
                    foreach (Match match in rowMatches)
                    {
                        string input = WinCommon.Util.HtmlHelper.TripHtml(match.Groups[groupName].Value);
                        if (input.Length == 0)
                        {
                            continue;
                        }
                        // A line break is added once per equal heading, and never before the first
                        // value.
                        foreach (string str2 in list)
                        {
                            if ((input == str2) && (builder.Length > 0))
                            {
                                builder.Append(lineBreak);
                            }
                        }
                        // Because the separator follows the line break, each new line starts with
                        // a separator; the caller strips it.
                        if (builder.Length > 0)
                        {
                            builder.Append(separator);
                        }
                        builder.Append(WinCommon.Common.StringHelper.Trim(input));
                    }
                    // A trailing line break closes the last group.
                    builder.Append(lineBreak);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Returns the trimmed named group of the first match of pattern s in o, or "" when nothing
        /// or only an empty string matches.
        /// </summary>
        private string parseContentHtml(string o, string s)
        {
            Match match = Regex.Match(o, s, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (match.Length > 0)
            {
                return match.Groups[CryptoHelper.DecodeResourceString(6)].Value.Trim();
            }
            return "";
        }
    }
}
