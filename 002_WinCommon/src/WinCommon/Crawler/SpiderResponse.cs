/*
 * Carries the result of one fetch back to its caller: the status, the decoded page, the cookie,
 * the requested, redirect and final URLs, and some cache headers.
 */
namespace WinCommon.Crawler
{
    /// <summary>
    /// 抓取结果
    /// </summary>
    public class SpiderResponse
    {
        public SpiderResponse()
        {
            // Every string starts as "", so a failed fetch that sets only the status still leaves
            // them non-null for readers.
            HtmlCode = "";
            Cookie = "";
            RequestUrl = "";
            RedirectUrl = "";
            ResponseUrl = "";
            Content_Encoding = "";
            Cache_Control = "";
            Expires = "";
        }

        /// <summary>HTTP status, or -1 (not a page), -2 (download failed), or a WebExceptionStatus.</summary>
        public short HttpStatusCode { get; set; }

        public string HtmlCode { get; set; }

        public string Cookie { get; set; }

        public string RequestUrl { get; set; }

        public string RedirectUrl { get; set; }

        public string ResponseUrl { get; set; }

        public string Content_Encoding { get; set; }

        public string Cache_Control { get; set; }

        public string Expires { get; set; }

        /// <summary>Seconds.</summary>
        public decimal ResponseTime { get; set; }
    }
}
