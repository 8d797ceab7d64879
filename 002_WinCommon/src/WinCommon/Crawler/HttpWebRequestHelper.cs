/*
 * Builds an HttpWebRequest ready to send from a SpiderRequest. Timeouts, the redirect cap and the
 * per-host connection limit come from RequestHeader; everything else comes from the SpiderRequest.
 */
using System.Net;

namespace WinCommon.Crawler
{
    public static class HttpWebRequestHelper
    {
        /// <summary>
        /// An HttpWebRequest set up from the crawl request: method, agent, timeouts, redirects,
        /// proxy, cookie and compression.
        /// </summary>
        public static HttpWebRequest GetHttpWebRequest(SpiderRequest spiderRequest)
        {
            var request = (HttpWebRequest)WebRequest.Create(spiderRequest.Url);
            // A null or empty HttpMethod falls back to GET, even though the SpiderRequest
            // constructor already sets GET.
            request.Method = string.IsNullOrEmpty(spiderRequest.HttpMethod) ? "GET" : spiderRequest.HttpMethod;
            request.UserAgent = spiderRequest.UserAgent;
            request.Timeout = RequestHeader.PageRequestTime;
            request.ReadWriteTimeout = RequestHeader.PageRequestTime;
            request.AllowAutoRedirect = spiderRequest.AllowAutoRedirect;
            if (spiderRequest.AllowAutoRedirect)
            {
                // The cap is set only when redirects are followed at all.
                request.MaximumAutomaticRedirections = RequestHeader.MaximumAutomaticRedirections;
            }
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            // A ServicePoint is shared by every request to the same host, so this limit applies to
            // the whole host, not to this request alone.
            request.ServicePoint.ConnectionLimit = RequestHeader.ConnectionLimit;
            request.Proxy = spiderRequest.Proxy;
            if (!string.IsNullOrEmpty(spiderRequest.Cookie))
            {
                request.Headers.Add(HttpRequestHeader.Cookie, spiderRequest.Cookie);
            }
            // Only the content type is set for POST. This method writes no body, and PostParams
            // and PostEncoding are not read here.
            if (request.Method == "POST")
            {
                request.ContentType = "application/x-www-form-urlencoded";
            }
            return request;
        }
    }
}
