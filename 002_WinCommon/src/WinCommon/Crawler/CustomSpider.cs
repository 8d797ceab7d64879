/*
 * CustomSpider fetches web pages with HttpWebRequest and packs the status, body, cookie and
 * selected headers into a SpiderResponse. Crawl and BaiduCrawl can time a fetch, and each hands
 * the work to a worker method; the two workers differ in how the request is built and how failures
 * are handled. Each worker may call its entry point again to follow a Location, and RetryTimes
 * carries the hop count through that recursion. CrawlWebPage sends hosts listed in TlsSpider.urls,
 * and send failures when the system is not Windows 7, to TlsSpider; on Windows 7 it widens the
 * process-wide TLS protocols and retries. GetLocationUrl makes one request without following
 * redirects and returns its Location header.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Reflection;
using Lorvarix.Core.Crawler;
using Crypto.Hashing;
using WinCommon.Util;

// ReSharper disable once CheckNamespace
namespace WinCommon.Crawler
{
    /// <summary>
    ///     爬虫类
    /// </summary>
    public class CustomSpider
    {
        /// <summary>
        /// Counts both followed redirects and Windows 7 TLS retries within one call chain, and is
        /// reset as each call finishes, so a chain has a budget of RequestHeader.MaximumAutomaticRedirections;
        /// once exhausted, later redirects are returned rather than followed. Because the
        /// count lives on the instance, calls from several threads share and race on it.
        /// </summary>
        short RetryTimes;

        /// <summary>
        ///     抓取网页返回 SpiderResponse 对象
        /// </summary>
        /// <param name="spiderRequest">参数对象</param>
        /// <returns>SpiderResponse</returns>
        public SpiderResponse Crawl(SpiderRequest spiderRequest)
        {
            // When CountResponsTime is set, the whole CrawlWebPage call is timed, including every
            // redirect hop it follows through recursion.
            if (spiderRequest.CountResponsTime)
            {
                Stopwatch sp = new Stopwatch();
                sp.Start();

                SpiderResponse spiderResponse = CrawlWebPage(spiderRequest);

                sp.Stop();
                // ResponseTime is in seconds, rounded to two places: 2,345,678 ticks at a
                // Frequency of 10,000,000 gives 0.2345678, stored as 0.23. After a followed
                // redirect, the returned object already holds the inner hop's time, and this line
                // overwrites it with the total for the chain.
                spiderResponse.ResponseTime = Math.Round(Convert.ToDecimal(sp.ElapsedTicks) / Convert.ToDecimal(Stopwatch.Frequency), 2);
                return spiderResponse;
            }
            return CrawlWebPage(spiderRequest);
        }

        /// <summary>
        ///     抓取网页
        /// </summary>
        /// <param name="spiderRequest">参数对象</param>
        /// <returns>SpiderResponse</returns>
        public SpiderResponse CrawlWebPage(SpiderRequest spiderRequest)
        {
            // TlsSpider fills htmlCode and encoding through ref parameters, and the status regex
            // reads htmlCode. The value TlsSpider returns is what goes into HtmlCode.
            string htmlCode = "";
            string encoding = "";

            HttpWebResponse httpWebResponse = null;
            HttpWebRequest httpWebRequest = null;

            SpiderResponse spiderResponse = new SpiderResponse();

            try
            {
                // A relative or malformed Url makes new Uri throw UriFormatException, which is not
                // a WebException, so it lands in the general catch below.
                Uri uri = new Uri(spiderRequest.Url);
                // Listed hosts skip HttpWebRequest entirely, so the redirect, content-type and
                // header handling below never runs for them, and Cookie, ResponseUrl and the cache
                // fields stay unset.
                if (TlsSpider.urls.Contains(uri.Host))
                {
                    spiderResponse.RequestUrl = spiderRequest.Url;
                    spiderResponse.HtmlCode = TlsSpider.GetHtmlCode(spiderRequest.Url, ref htmlCode, ref encoding);
                    // The pattern captures the status digits after "http/1.1 " in the response
                    // head that TlsSpider writes.
                    spiderResponse.HttpStatusCode = Convert.ToInt16(RegexHelper.GetValue(htmlCode, "http/1.1 (\\d+);"));

                    return spiderResponse;
                }

                spiderResponse.RequestUrl = spiderRequest.Url;

                // Request construction is left to HttpWebRequestHelper, whereas BaiduCrawlWebPage
                // builds its own request inline.
                httpWebRequest = HttpWebRequestHelper.GetHttpWebRequest(spiderRequest);

                // string.Equals(string) is an ordinal, case-sensitive comparison, so HttpMethod
                // must match the CryptoHelper string exactly before a body is written.
                if (spiderRequest.HttpMethod.Equals(CryptoHelper.GetString(74)))
                {
                    if (!string.IsNullOrEmpty(spiderRequest.PostParams))
                    {
                        byte[] bytes = spiderRequest.PostEncoding.GetBytes(spiderRequest.PostParams);
                        // ContentLength must be set before GetRequestStream is called, because
                        // HttpWebRequest rejects changes to it once the request stream is open.
                        httpWebRequest.ContentLength = bytes.Length;

                        #region 填充Post参数
                        using (Stream stream = httpWebRequest.GetRequestStream())
                        {
                            stream.Write(bytes, 0, bytes.Length);
                        }
                        #endregion
                    }
                    else
                    {
                        // With no parameters, an explicit zero length is still set, so the request
                        // goes out with an empty body.
                        httpWebRequest.ContentLength = 0;
                    }
                }

                // 获取响应
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                spiderResponse.Cookie = GetHeaderValue(httpWebResponse, CryptoHelper.GetString(0));

                // 当不允许 Code 307 时,检测 StatusCode 是否为 307
                if (!spiderRequest.AllowCode307)
                {
                    // While AllowCode307 is false, the status is recorded, and a 300, 301 or 302
                    // returns with only RedirectUrl filled, before any redirect following is
                    // attempted.
                    spiderResponse.HttpStatusCode = Convert.ToInt16(httpWebResponse.StatusCode);

                    if (httpWebResponse.StatusCode == HttpStatusCode.MultipleChoices ||
                        httpWebResponse.StatusCode == HttpStatusCode.Found ||
                        httpWebResponse.StatusCode == HttpStatusCode.MovedPermanently)
                    {
                        spiderResponse.RedirectUrl = httpWebResponse.Headers["Location"];
                        return spiderResponse;
                    }

                    // 现已经知之 307 错误,故设置 AllowCode307 属性为 true
                    spiderRequest.AllowCode307 = true;
                }

                //对请求 HttpWebRequest 响应 HttpWebResponse 的状态码进行判断
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    // The flag was just set to true on the caller's SpiderRequest, so a later call
                    // that reuses that object, including the recursive redirect call, skips the
                    // early-return branch. On the 200 path, HttpStatusCode is written only by that
                    // branch, so a request that arrives with AllowCode307 already true keeps the
                    // value SpiderResponse starts with.
                    spiderResponse.HttpStatusCode = Convert.ToInt16(httpWebResponse.StatusCode);
                    //获取目标实际地址
                    if (httpWebResponse.StatusCode == HttpStatusCode.MultipleChoices ||
                        httpWebResponse.StatusCode == HttpStatusCode.Found ||
                        httpWebResponse.StatusCode == HttpStatusCode.MovedPermanently)
                    {
                        spiderResponse.RedirectUrl = httpWebResponse.Headers["Location"];
                        // The redirect response is closed before recursing, so its connection is
                        // released while the next hop runs; the finally block closes it again.
                        httpWebResponse.Close();

                        // 读取网页源代码
                        if (spiderRequest.AllowCodeRedirect)
                        {
                            // When the Location header is missing, RedirectUrl is null, and
                            // reading Length throws into the general catch, which logs the
                            // message.
                            if (Convert.ToInt32(spiderResponse.RedirectUrl.Length) > 0)
                            {
                                // Each hop adds one, and the count survives until the innermost
                                // call's finally runs. With a limit of 5, the sixth redirect is
                                // returned as it is, with its 3xx status and RedirectUrl.
                                RetryTimes++;
                                if (RetryTimes <= RequestHeader.MaximumAutomaticRedirections)
                                {
                                    // 如果允许 302 跳转
                                    spiderRequest.Url = spiderResponse.RedirectUrl;
                                    // The caller's Url is replaced with the redirect target, and
                                    // the response from the inner call is the one this call
                                    // returns.
                                    return Crawl(spiderRequest);
                                }
                            }
                        }
                    }
                    // Any other non-OK status that reaches this point returns with its code and no
                    // body read.
                    return spiderResponse;
                }

                #region 检查内容的MiME类型
                if (spiderRequest.CheckContent_Type)
                {
                    if (!string.IsNullOrEmpty(httpWebResponse.ContentType))
                    {
                        // 根据 RequestHeader.AllowContent_Type 参数,获取制定的 MiME 类型值
                        if (!HtmlHelper.IsAllowContent(httpWebResponse.ContentType, spiderRequest.AllowContent_Type))
                        {
                            // -1 marks a content type that HtmlHelper.IsAllowContent rejected. It
                            // is written only when RetryTimes is 0, so inside a followed redirect
                            // chain the status field keeps its earlier value. A response with no
                            // ContentType skips the check.
                            if(RetryTimes == 0)
                                spiderResponse.HttpStatusCode = -1;
                            return spiderResponse;
                        }
                    }
                }
                #endregion

                // 当 ReadHtmlContent 属性的值为 false 时
                // 表示不需要抓去网页源代码,这样可以加快抓取速度
                // WebCookie Collector 中使用到
                {
                    if (spiderRequest.ReadHtmlContent)
                    {
                        spiderResponse.HtmlCode =
                            HttpWebResponseHelper.GetResponseHtmlCode(httpWebResponse, spiderRequest.IsAutoIdentityEncode, spiderRequest.DefaultEncoding);
                    }

                    // HttpWebResponse.ContentLength is -1 when the response has no Content-Length
                    // header; only then does Content_Encoding get the CryptoHelper string, and
                    // otherwise it is "".
                    spiderResponse.Content_Encoding = httpWebResponse.ContentLength > -1 ? "" : CryptoHelper.GetString(106);
                    // 在传入 URL 不完整,没有包含 http:// 时,用这个方法获取到完整的 URL
                    if (httpWebResponse.ResponseUri != null)
                    {
                        // ResponseUri is the address that actually answered, which differs from
                        // RequestUrl when the request was redirected automatically.
                        spiderResponse.ResponseUrl = httpWebResponse.ResponseUri.ToString();
                    }
                    spiderResponse.Cache_Control = GetHeaderValue(httpWebResponse, CryptoHelper.GetString(118));
                    spiderResponse.Expires = GetHeaderValue(httpWebResponse, CryptoHelper.GetString(148));
                }
            }
            catch (WebException webEx)
            {
                // A WebException carries a response for HTTP error statuses, and that error body
                // is read the same way as a success body.
                HttpWebResponse hrpEx = (HttpWebResponse)webEx.Response;
                if (hrpEx != null)
                {
                    spiderResponse.HttpStatusCode = Convert.ToInt16(hrpEx.StatusCode);
                    spiderResponse.HtmlCode =
                      HttpWebResponseHelper.GetResponseHtmlCode(hrpEx, spiderRequest.IsAutoIdentityEncode, spiderRequest.DefaultEncoding);

                    if (!string.IsNullOrEmpty(spiderResponse.HtmlCode))
                    {
                        // Any non-empty error body overrides the recorded status with 200: a 404
                        // page with content comes back as HttpStatusCode 200 with that page in
                        // HtmlCode.
                        spiderResponse.HttpStatusCode = Convert.ToInt16(HttpStatusCode.OK);
                    }
                }
                else
                {
                    // Without a response, the WebExceptionStatus enum value is stored instead of
                    // an HTTP code; for example, NameResolutionFailure stores 1.
                    spiderResponse.HttpStatusCode = Convert.ToInt16(webEx.Status);
                }

                // Only SendFailure leads to a second attempt; every other status returns what was
                // recorded above.
                if (webEx.Status == WebExceptionStatus.SendFailure)
                {
                    SystemVersion v = MachineInfo.GetSystemVersion();
                    // Windows7 下更改 SecurityProtocol 后重试
                    if (SystemVersion.Seven == v)
                    {
                        RetryTimes++;
                        if (RetryTimes <= RequestHeader.MaximumAutomaticRedirections)
                        {
                            // ServicePointManager.SecurityProtocol is process-wide, so adding TLS
                            // 1.1 and 1.2 here also affects every later request in the process.
                            // This retry draws on the same RetryTimes budget as redirects.
                            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                            // The retry calls CrawlWebPage directly, so it is not timed on its
                            // own; an enclosing Crawl still times the total.
                            return CrawlWebPage(spiderRequest);
                        }
                    }
                    else
                    {
                        //抓取不支持SSL的站点
                        spiderResponse.RequestUrl = spiderRequest.Url;
                        // On any system other than Windows 7, the same TlsSpider route used for
                        // listed hosts is tried once, without counting against RetryTimes.
                        spiderResponse.HtmlCode = TlsSpider.GetHtmlCode(spiderRequest.Url, ref htmlCode, ref encoding);
                        spiderResponse.HttpStatusCode = Convert.ToInt16(RegexHelper.GetValue(htmlCode, "http/1.1 (\\d+);"));

                        return spiderResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                // -2 marks an unexpected exception, and it is written only when no redirect or
                // retry has been counted in this chain.
                if (RetryTimes == 0)
                    spiderResponse.HttpStatusCode = -2;
                LogHelper.Error(ex.Message);
            }
            finally
            {
                // The finally block also runs on every early return and after each recursive call
                // returns, so RetryTimes goes back to 0 as soon as the innermost call of a chain
                // finishes.
                RetryTimes = 0;
                if (httpWebResponse != null)
                    httpWebResponse.Close();
                if (httpWebRequest != null)
                {
                    // Abort releases the request and its connection even when no response was
                    // obtained.
                    httpWebRequest.Abort();
                    httpWebRequest = null;
                }
            }
            return spiderResponse;
        }

        /// <summary>
        /// Returns "" for a header that is absent or empty, so callers never receive null from it.
        /// </summary>
        private String GetHeaderValue(HttpWebResponse response, String name)
        {
            if ((null != response.Headers[name]) && (response.Headers[name].ToString().Length > 0))
            {
                return response.Headers[name].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Writes straight into WebHeaderCollection's non-public InnerCollection by reflection,
        /// which skips the checks that Add and the indexer apply to restricted header names. When
        /// the runtime has no such property, the call does nothing.
        /// </summary>
        private void SetHeaderValue(WebHeaderCollection header, string name, string value)
        {
            PropertyInfo property = typeof(WebHeaderCollection).GetProperty("InnerCollection", BindingFlags.Instance | BindingFlags.NonPublic);
            if (property != null)
            {
                (property.GetValue(header, null) as NameValueCollection)[name] = value;//此处是保留受限制的HTTP头
            }
        }

        /// <summary>
        ///     获取跳转后的地址
        /// </summary>
        /// <param name="url">地址</param>
        /// <returns>地址</returns>
        public string GetLocationUrl(string url)
        {
            // The method returns "" on failure or rejection, the Location header when the server
            // redirects, and the normalized url when the server answers without a Location.
            string locationUrl = "";
            WebResponse httpResponse = null;
            try
            {
                // The prefix and marker checks compare against CryptoHelper strings. A null url
                // throws here, inside the try, so the catch logs it and returns "".
                if (url.IndexOf(CryptoHelper.GetString(200)) != -1)
                {
                    url = CryptoHelper.GetString(234) + url;
                }
                if (String.IsNullOrEmpty(url) || url.IndexOf(CryptoHelper.GetString(278)) != -1)
                {
                    return locationUrl;
                }
                // A url that starts with neither of the two accepted prefixes gets the first one
                // prepended.
                if (!url.StartsWith(CryptoHelper.GetString(294)) && !url.StartsWith(CryptoHelper.GetString(312)))
                {
                    url = CryptoHelper.GetString(294) + url;
                }
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                httpRequest.Method = CryptoHelper.GetString(332);
                // An 8000 ms timeout raises a WebException, which the catch below turns into an ""
                // result.
                httpRequest.Timeout = 8000;
                // Automatic redirects are off, so the first 3xx response comes back as it is and
                // its own Location header is read.
                httpRequest.AllowAutoRedirect = false;
                // Setting Proxy to null sends the request directly instead of through any
                // configured default proxy.
                httpRequest.Proxy = null;
                httpRequest.UserAgent = SpiderAgent.Normal;
                httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                locationUrl = httpResponse.Headers["Location"];
            }
            catch (Exception ex)
            {
                LogHelper.Warn(string.Concat(CryptoHelper.GetString(344), ex, CryptoHelper.GetString(384), url, CryptoHelper.GetString(394)));
                if (httpResponse != null)
                    httpResponse.Close();
                // The finally block below still runs after this return and closes the response
                // again.
                return locationUrl;
            }
            finally
            {
                if (httpResponse != null)
                    httpResponse.Close();
            }
            // Headers["Location"] is null when the header is absent, so a response that does not
            // redirect yields the normalized url.
            if (String.IsNullOrEmpty(locationUrl))
            {
                return url;
            }
            return locationUrl;
        }

        /// <summary>
        ///     抓取网页返回 SpiderResponse 对象
        /// </summary>
        /// <param name="request">参数对象</param>
        /// <returns>SpiderResponse</returns>
        public SpiderResponse BaiduCrawl(SpiderRequest request)
        {
            // This is the same timing wrapper as Crawl, here around BaiduCrawlWebPage, and
            // redirect hops re-enter through it.
            if (request.CountResponsTime)
            {
                Stopwatch sp = new Stopwatch();
                sp.Start();

                SpiderResponse spiderResponse = BaiduCrawlWebPage(request);

                sp.Stop();
                spiderResponse.ResponseTime = Math.Round(Convert.ToDecimal(sp.ElapsedTicks) / Convert.ToDecimal(Stopwatch.Frequency), 2);
                return spiderResponse;
            }
            return BaiduCrawlWebPage(request);
        }

        /// <summary>
        /// Builds its request inline instead of through HttpWebRequestHelper. Unlike CrawlWebPage,
        /// it has no TlsSpider route and no Windows 7 retry; a WebException is only recorded.
        /// </summary>
        private SpiderResponse BaiduCrawlWebPage(SpiderRequest spiderRequest)
        {
            SpiderResponse spiderResponse = new SpiderResponse();
            spiderResponse.RequestUrl = spiderRequest.Url;
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;

            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(spiderRequest.Url);
                // SetHeaderValue is used so this header is written even if WebHeaderCollection
                // treats its name as restricted.
                this.SetHeaderValue(httpWebRequest.Headers, CryptoHelper.GetString(400), CryptoHelper.GetString(412));
                httpWebRequest.UserAgent = spiderRequest.UserAgent;
                httpWebRequest.Accept = CryptoHelper.GetString(442);
                // With AllowAutoRedirect true, HttpWebRequest follows redirects itself, so the 3xx
                // checks below only see responses it did not follow.
                httpWebRequest.AllowAutoRedirect = true;
                //增加一条header
                httpWebRequest.Headers.Add(HttpRequestHeader.AcceptLanguage, CryptoHelper.GetString(678));

                // Referer is set to the requested URL itself.
                httpWebRequest.Referer = spiderRequest.Url;

                if (spiderRequest.Proxy != null)
                {
                    httpWebRequest.Proxy = spiderRequest.Proxy;
                }

                if (!String.IsNullOrEmpty(spiderRequest.Cookie))
                {
                    httpWebRequest.Headers.Add(CryptoHelper.GetString(776), spiderRequest.Cookie);
                }

                if (spiderRequest.HttpMethod.Equals(CryptoHelper.GetString(74)))
                {
                    if (!String.IsNullOrEmpty(spiderRequest.PostParams))
                    {
                        byte[] bytes = spiderRequest.PostEncoding.GetBytes(spiderRequest.PostParams);
                        httpWebRequest.ContentLength = bytes.Length;

                        using (Stream stream = httpWebRequest.GetRequestStream())
                        {
                            stream.Write(bytes, 0, bytes.Length);
                        }

                    }
                    else
                    {
                        httpWebRequest.ContentLength = 0;
                    }
                }

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                spiderResponse.Cookie = GetHeaderValue(httpWebResponse, CryptoHelper.GetString(0));

                //当不允许302时,检测httpWebResponse.StatusCode是否为302。
                if (!spiderRequest.AllowCode307)
                {
                    // Only 300 and 301 count as redirects here, whereas CrawlWebPage also treats
                    // 302 Found as one.
                    spiderResponse.HttpStatusCode = Convert.ToInt16(httpWebResponse.StatusCode);

                    if (httpWebResponse.StatusCode == HttpStatusCode.MultipleChoices || httpWebResponse.StatusCode == HttpStatusCode.MovedPermanently)
                    {
                        spiderResponse.RedirectUrl = httpWebResponse.Headers["Location"];
                        return spiderResponse;
                    }

                    //现已经知之302错误，故设置AllowCode302属性为true。
                    spiderRequest.AllowCode307 = true;
                }

                //对请求HttpWebRequest响应HttpWebResponse的状态码进行判断
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    spiderResponse.HttpStatusCode = Convert.ToInt16(httpWebResponse.StatusCode);

                    if (httpWebResponse.StatusCode == HttpStatusCode.MultipleChoices || httpWebResponse.StatusCode == HttpStatusCode.MovedPermanently)
                    {
                        spiderResponse.RedirectUrl = httpWebResponse.Headers["Location"];
                        httpWebResponse.Close();

                        //读取网页源代码
                        if (spiderRequest.AllowCodeRedirect)
                        {
                            if (Convert.ToInt32(spiderResponse.RedirectUrl.Length) > 0)
                            {
                                // This shares the RetryTimes budget with CrawlWebPage, and the
                                // recursion goes through BaiduCrawl, so the final ResponseTime
                                // covers the whole chain.
                                RetryTimes++;
                                if (RetryTimes <= RequestHeader.MaximumAutomaticRedirections)
                                {
                                    //允许302跳转
                                    spiderRequest.Url = spiderResponse.RedirectUrl;
                                    return BaiduCrawl(spiderRequest);
                                }
                            }
                        }
                    }

                    return spiderResponse;
                }

                #region 检查内容的MiME类型
                if (spiderRequest.CheckContent_Type)
                {
                    if (!String.IsNullOrEmpty(httpWebResponse.ContentType))
                    {
                        //根据spiderRequest对象的属性AllowContent_Type，获取制定的MiME类型值
                        if (!HtmlHelper.IsAllowContent(httpWebResponse.ContentType, spiderRequest.AllowContent_Type))
                        {
                            // The same rule as CrawlWebPage: -1 is written only outside a followed
                            // redirect chain.
                            if (RetryTimes == 0)
                            {
                                spiderResponse.HttpStatusCode = -1;
                            }
                            return spiderResponse;
                        }
                    }
                }
                #endregion

                //WebCookie Collector中使用到 ReadHtmlContent属性为False,则表示不需要抓去网页源代码,这样可以加快抓取速度
                {
                    if (spiderRequest.ReadHtmlContent)
                    {
                        spiderResponse.HtmlCode =
                            HttpWebResponseHelper.GetResponseHtmlCode(httpWebResponse, spiderRequest.IsAutoIdentityEncode,
                                                                      spiderRequest.DefaultEncoding);
                    }

                    spiderResponse.Content_Encoding =
                        httpWebResponse.ContentLength > -1 ? "" : CryptoHelper.GetString(106);

                    // 在传入URL不完整，没有包含http://，用这个方法获取到完整的URL
                    if (httpWebResponse.ResponseUri != null)
                    {
                        spiderResponse.ResponseUrl = httpWebResponse.ResponseUri.ToString();
                    }

                    spiderResponse.Cache_Control = GetHeaderValue(httpWebResponse, CryptoHelper.GetString(118));
                    spiderResponse.Expires = GetHeaderValue(httpWebResponse, CryptoHelper.GetString(148));
                }
            }
            catch (WebException webEx)
            {
                // Error-body handling matches CrawlWebPage: a non-empty body turns the recorded
                // status into 200.
                HttpWebResponse errorrHttpWebResponse = (HttpWebResponse)webEx.Response;
                if (errorrHttpWebResponse != null)
                {
                    spiderResponse.HttpStatusCode = Convert.ToInt16(errorrHttpWebResponse.StatusCode);
                    spiderResponse.HtmlCode =
                        HttpWebResponseHelper.GetResponseHtmlCode(errorrHttpWebResponse, spiderRequest.IsAutoIdentityEncode,
                                                                  spiderRequest.DefaultEncoding);
                    if (!string.IsNullOrEmpty(spiderResponse.HtmlCode))
                    {
                        spiderResponse.HttpStatusCode = Convert.ToInt16(HttpStatusCode.OK);
                    }
                }
                else
                {
                    // With no response, the WebExceptionStatus enum value is stored instead of an
                    // HTTP code.
                    spiderResponse.HttpStatusCode = Convert.ToInt16(webEx.Status);
                }
            }
            catch (Exception ex)
            {
                if (RetryTimes == 0)
                {
                    spiderResponse.HttpStatusCode = -2;
                }
                LogHelper.Error(ex.Message);
            }
            finally
            {
                // This reset ends the redirect count for the chain once the innermost call
                // finishes, as in CrawlWebPage.
                RetryTimes = 0;
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                    httpWebRequest = null;
                }
            }
            return spiderResponse;
        }



        /// <summary>
        ///     构造函数
        /// </summary>
        public CustomSpider()
        {
        }
    }
}
