using System;
using System.Windows.Forms;

namespace WinCommon.Util
{
    public static class UrlHelper
    {
        /// <summary>
        /// True when the box holds a host or address (with or without http://); otherwise shows
        /// the message and returns false.
        /// </summary>
        /// <summary>The address with its %-escapes decoded.</summary>
        public static string DecodeURL(string url)
        {
            return System.Web.HttpUtility.UrlDecode(url ?? "");
        }

        /// <summary>The text with its HTML entities decoded.</summary>
        public static string DecodeHtml(string html)
        {
            return System.Web.HttpUtility.HtmlDecode(html ?? "");
        }

        public static bool CheckInputUrl(TextBox textBox, string message)
        {
            string text = textBox.Text.Trim();
            Uri uri;
            if (text.Length > 0 && text.IndexOf(' ') < 0
                && Uri.TryCreate(text.Contains("://") ? text : "http://" + text, UriKind.Absolute, out uri)
                && uri.Host.Length > 0)
            {
                return true;
            }
            MessageExUtil.ShowTips(message);
            return false;
        }
    }
}
