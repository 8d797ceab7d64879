/*
 * Checks whether a keyword search result leads to a requested URL, and answers "Success" or
 * "Fail". It deserializes the request from extensionInfo and matches result blocks with a fixed
 * regex. It keeps only blocks whose highlighted text contains the keyword. It fetches each kept
 * link without following redirects and compares the redirect target with the requested URL. Any
 * exception is logged and reported as "Fail".
 */
using System;
using System.Text.RegularExpressions;
using Lorvarix.Data.Model.KeyWordDetection;
using WinCommon.Crawler;
using WinCommon.Util;

namespace Lorvarix.Plugin
{
    public class KeyWordDetectionFilter:IFilter
    {
        /// <summary>
        /// 检测采回的htmlcode中含关键词的结果是否跳转到请求的网址
        /// 并返回检测结果
        /// </summary>
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            bool getResult = false;

            try
            {
                // Of the named groups, only url and key are read below.
                string patterns = 
@"
(
<li\s+class=""result\s+layout""\s>\n
.+?\n
<h3\s+class=""c-title\s+t""><a data-click=""\{&quot;p1&quot;:\d+}""\s+(?<url>.+?)\s+target=""_blank"".*?>
(?<title>.+?)\n
(<em>(?<key>.+?)</em>)
(?<title2>.+?)</a>&nbsp;&nbsp;
.+?</li>\n
)";
                // extensionInfo must deserialize into KeywordDetectionRequestInfo; malformed JSON
                // or a null Url throws, which ends as "Fail".
                var req = JsonHelper.JsonDeserialize<KeywordDetectionRequestInfo>(extensionInfo);
                req.Url = req.Url.TripHttp_s().Trim();
                if(req.Url.LastIndexOf("*")!=-1)
                    req.Url = req.Url.Substring(0, req.Url.Length - 1);
               htmlCode= HtmlHelper.TripBaiduStyle_Script(htmlCode);
                // One spider instance is reused for every candidate link.
                CustomSpider spider = new CustomSpider();
                foreach(Match m in Extension.Matches(htmlCode, patterns))
                {
                    // The keyword is searched for inside the em text, ignoring case; blocks
                    // without it are skipped before any crawl.
                    if (m.Groups["key"].Value.Trim().IndexOf(req.KeyWord, StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        continue;
                    }
                    string resultUrl = m.Groups["url"].Value.Trim();
                    SpiderRequest spiderRequest = new SpiderRequest(resultUrl);
                    // With redirects off, RedirectUrl gives the immediate target, which is
                    // normalised like req.Url before an exact, case-sensitive comparison.
                    spiderRequest.AllowAutoRedirect = false;
                    var redirectUrl = spider.Crawl(spiderRequest).RedirectUrl.TripHttp_s().Trim();

                    if (redirectUrl.LastIndexOf("*") != -1)
                    {
                        redirectUrl = redirectUrl.Substring(0, redirectUrl.Length - 1);
                    }
                    if (!redirectUrl.Equals(req.Url))
                        continue;
                    // The first matching result ends the scan.
                    getResult = true;

                    break;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(String.Format(
                                    "Error Matching Result\nErrorMsg:{0}",
                                    ex.Message));
            }
            // Errors leave getResult false, so they are reported the same as no match.
            if (!getResult)
            {
                return "Fail";
            }

           return "Success";
        }
    }
}
