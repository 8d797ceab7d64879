using System.Collections.Generic;
using HtmlAgilityPack;

namespace WinCommon.Util
{
    /// <summary>
    /// 结果页解析: rows of a result page by XPath (HtmlAgilityPack) or by regular expression.
    /// </summary>
    public static class HtmlCodeParser
    {
        /// <summary>
        /// The outer HTML of each node the XPath selects; null when the XPath is empty or
        /// invalid, an empty list when it selects nothing.
        /// </summary>
        public static List<string> GetResultList_XPath(string xpath, string html)
        {
            if (string.IsNullOrEmpty(xpath) || html == null)
            {
                return null;
            }
            try
            {
                var doc = new HtmlDocument();
                doc.LoadHtml(html);
                var list = new List<string>();
                HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(xpath);
                if (nodes != null)
                {
                    foreach (HtmlNode node in nodes)
                    {
                        list.Add(node.OuterHtml);
                    }
                }
                return list;
            }
            catch (System.Exception ex)
            {
                LogHelper.Warn("XPath failed: " + xpath + " " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Each whole match of the pattern.
        /// </summary>
        public static List<string> GetResultList_Regex(string pattern, string html)
        {
            return RegexHelper.GetValueList(html, pattern);
        }
    }
}
