using System;
using System.Text.RegularExpressions;

namespace WinCommon.Util
{
    /// <summary>
    /// HTML 处理帮助类
    /// </summary>
    public static class HtmlHelper
    {
        private static readonly Regex StyleScript = new Regex(@"<(style|script)[^>]*>[\s\S]*?</\1\s*>", RegexOptions.IgnoreCase);
        private static readonly Regex Tag = new Regex(@"<[^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex Comment = new Regex(@"<!--[\s\S]*?-->");
        private static readonly Regex OtherTag = new Regex(@"<(noscript|iframe|object|head)[^>]*>[\s\S]*?</\1\s*>", RegexOptions.IgnoreCase);

        /// <summary>
        /// Removes style and script blocks from a result page, leaving its markup.
        /// </summary>
        public static string TripBaiduStyle_Script(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html ?? "";
            }
            return StyleScript.Replace(html, "");
        }

        /// <summary>
        /// Removes every tag and comment, leaving the text.
        /// </summary>
        public static string TripHtml(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html ?? "";
            }
            return Tag.Replace(Comment.Replace(html, ""), "");
        }

        /// <summary>
        /// Removes script, style, comments and other non-content blocks.
        /// </summary>
        public static string TripHtmlScript_Css_OtherTag(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html ?? "";
            }
            return OtherTag.Replace(Comment.Replace(TripBaiduStyle_Script(html), ""), "");
        }

        /// <summary>
        /// Whether a response Content-Type is one of the allowed MIME types (comma separated); an
        /// empty allow list allows everything.
        /// </summary>
        public static bool IsAllowContent(string contentType, string allowContentType)
        {
            if (string.IsNullOrEmpty(allowContentType))
            {
                return true;
            }
            string type = (contentType ?? "").ToLower();
            foreach (string allowed in allowContentType.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (type.Contains(allowed.Trim().ToLower()))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
