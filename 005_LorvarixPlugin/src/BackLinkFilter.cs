/*
 * Pulls one number out of a search result page using a stored rule and returns it as a string.
 * ParseHtml returns "0" if SearchResult.IsEmptyResult judges the page empty, and "-3" if no rule 7
 * exists for the engine. Otherwise it strips the page through TripBaiduStyle_Script and hands it
 * to ParseMainResult, which applies the rule's main pattern.
 */
using System;
using System.Text.RegularExpressions;
using Lorvarix;
using Lorvarix.Data;
using Lorvarix.Data.BLL;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.BLL;

namespace Lorvarix.Plugin
{
    /// <summary>
    /// 反链过滤器
    /// </summary>
    public class BackLinkFilter : IFilter
    {
        #region IFilter 成员

        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            //验证返回内容是否为空,如果为空就不需要过滤了！


            //读取规则
            Seo_regruleInfo currentSeo_regruleInfo = null;
            // Rule code 7 selects this filter's rule. The same variable is reused for the -3
            // status when the lookup fails.
            int Rcode = 7;

            if (SearchResult.IsEmptyResult(searchengineCode, htmlCode))
            {
                return Convert.ToString(0);
            }

            currentSeo_regruleInfo = PluginRuleHelper.GetPluginRule(searchengineCode, Convert.ToString(Rcode));


            if (currentSeo_regruleInfo == null)
            {
                Rcode = -3;
                return Convert.ToString (Rcode);
            }

            htmlCode = WinCommon.Util.HtmlHelper.TripBaiduStyle_Script(htmlCode);  
            


            #region 1.取主体折叠和原始折叠

            return ParseMainResult(currentSeo_regruleInfo, htmlCode);

            #endregion
        }

        #endregion

        #region 解析主体结果
        private string ParseMainResult(Seo_regruleInfo row, string html)
        {

            Match match = Regex.Match(html, row.MainRegPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            // Only the first match is used. A match of zero length counts as no match and also
            // gives "0".
            if (match.Length > 0)
            {
                // The pattern must define a group named "result"; "1&nbsp;234" comes back as
                // "1234".
                return match.Groups["result"].Value.Replace("&nbsp;", "");
            }
            else
                return "0";
        }
        #endregion
    }
}
