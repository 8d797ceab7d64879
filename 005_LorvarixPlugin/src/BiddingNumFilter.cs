/*
 * Counts how many times a stored rule's pattern matches a search result page and returns the count
 * as a string. ParseHtml loads rule 9 for the engine and returns "-3" if none exists. Otherwise it
 * strips the page via TripBaiduStyle_Script and lets ParseResult count the matches.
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
    /// 竞价数量
    /// </summary>
    public class BiddingNumFilter : IFilter
    {
        #region IFilter 成员

        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {

            //读取规则
            Seo_regruleInfo currentSeo_regruleInfo = null;
            int Rcode = 9;

            currentSeo_regruleInfo = PluginRuleHelper.GetPluginRule(searchengineCode, Convert.ToString(Rcode));


            if (currentSeo_regruleInfo == null)
            {
                Rcode = -3;
                return Convert.ToString(Rcode);
            }

            htmlCode = WinCommon.Util.HtmlHelper.TripBaiduStyle_Script(htmlCode);


            return ParseResult(currentSeo_regruleInfo, htmlCode);
        }


        private string ParseResult(Seo_regruleInfo row, string html)
        {

            MatchCollection collect = Regex.Matches(html, row.MainRegPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Counts every successful match of the main pattern. No match gives "0"; three matches
            // give "3".
            return collect.Count.ToString();
        }


        #endregion
    }
}
