using System.Net;
using System.Text;

namespace WinCommon.Crawler
{
    /// <summary>
    /// 抓取请求参数
    /// </summary>
    public class SpiderRequest
    {
        public SpiderRequest()
        {
            HttpMethod = "GET";
            PostEncoding = Encoding.UTF8;
            DefaultEncoding = Encoding.UTF8;
            UserAgent = SpiderAgent.Normal;
            AllowAutoRedirect = true;
            AllowCodeRedirect = true;
            ReadHtmlContent = true;
            IsAutoIdentityEncode = true;
            AllowContent_Type = "text/html,text/plain,text/xml,application/xhtml+xml,application/json";
        }

        public SpiderRequest(string url) : this()
        {
            Url = url;
        }

        public string Url { get; set; }

        /// <summary>GET or POST</summary>
        public string HttpMethod { get; set; }

        public string PostParams { get; set; }

        public Encoding PostEncoding { get; set; }

        /// <summary>Measure the response time into SpiderResponse.ResponseTime.</summary>
        public bool CountResponsTime { get; set; }

        /// <summary>False until a redirect status has been seen once (see CustomSpider).</summary>
        public bool AllowCode307 { get; set; }

        /// <summary>Follow 300/301/302 answers by a new request.</summary>
        public bool AllowCodeRedirect { get; set; }

        /// <summary>Let HttpWebRequest follow redirects itself.</summary>
        public bool AllowAutoRedirect { get; set; }

        public bool CheckContent_Type { get; set; }

        /// <summary>Allowed MIME types, comma separated.</summary>
        public string AllowContent_Type { get; set; }

        public bool ReadHtmlContent { get; set; }

        /// <summary>Detect the page encoding from the header or the page's meta tag.</summary>
        public bool IsAutoIdentityEncode { get; set; }

        public Encoding DefaultEncoding { get; set; }

        public string UserAgent { get; set; }

        public string Cookie { get; set; }

        public IWebProxy Proxy { get; set; }
    }
}
