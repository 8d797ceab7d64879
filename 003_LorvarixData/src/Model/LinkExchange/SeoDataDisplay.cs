using System;

namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>
    /// How the lists show an SEO figure: a figure not yet fetched shows "--".
    /// </summary>
    public static class SeoDataDisplay
    {
        /// <summary>The Baidu index count, or 未收录 when Baidu holds no page of the site.</summary>
        public static string BaiduIsShou(string value)
        {
            return value == "0" ? "未收录" : DisplayValue(value);
        }

        public static string DisplayValue(string value)
        {
            return string.IsNullOrEmpty(value) ? "--" : value;
        }

        public static string LastUpdateTime(string value)
        {
            DateTime time;
            return DateTime.TryParse(value, out time) ? time.ToString("yyyy-MM-dd HH:mm") : "--";
        }
    }
}
