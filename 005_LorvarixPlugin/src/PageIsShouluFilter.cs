/*
 * Decides whether a search results page lists a target URL and returns the outcome as a string
 * code. The page is first checked for an empty-result marker, then the engine's DIYPAGE_SEO rule
 * is loaded and the HTML is passed through HtmlHelper.TripBaiduStyle_Script. The rule's main
 * pattern decides presence, and an optional row pattern refines it. Each row's "siteurl" link is
 * resolved through CustomSpider and compared with extensionInfo.
 */
using System;
using System.Text.RegularExpressions;
using WinCommon.Crawler;
using WinCommon.Util;
using Lorvarix.Data;
using Lorvarix.Data.BLL;

using Lorvarix.BLL;
using Lorvarix.Data.Model.Proxy;

namespace Lorvarix.Plugin
{
    /// <summary>
    /// 权重查询-网页是否被搜索结果屏蔽查询插件
    /// </summary>
    public class PageIsShouluFilter : IFilter
    {
        /// <summary>
        /// 返回网站排名情况
        /// </summary>
        /// <returns>如果命中"暂无结果"或未收录则返回0 如果没有规则则返回-3 如果页面为空则返回-1 收录则返回2</returns>
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {

            // Only the missing-rule branch returns this variable; every other path returns a
            // literal.
            int siteRank = -1; //默认网站排名
            //1.判断返回码中是否有"暂无结果"文字
            if (SearchResult.IsEmptyResult(searchengineCode, htmlCode)) { return "0"; }
            // The rule is keyed by engine code plus the numeric DIYPAGE_SEO value as a string,
            // e.g. "5" if that enum value were 5.
            Seo_regruleInfo pluginRuleInfo = PluginRuleHelper.GetPluginRule(searchengineCode, ((int)SearchConfigType.DIYPAGE_SEO).ToString());
            if (pluginRuleInfo == null) { siteRank = -3; return siteRank.ToString(); }

            //2.判断网站排名
            htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
            // An HTML string that is empty after cleaning yields "-1" before any rule pattern
            // runs.
            if (htmlCode.Length == 0) { return "-1"; }

            // Without a row pattern, this match alone decides between "2" and "0".
            bool isContain = Regex.IsMatch(htmlCode, pluginRuleInfo.MainRegPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (isContain && !string.IsNullOrEmpty(pluginRuleInfo.RowRegPatternList))
            {
                MatchCollection rowMatchs = Regex.Matches(htmlCode, pluginRuleInfo.RowRegPatternList);
                // If the row pattern finds no rows, isContain keeps the main pattern's true
                // result.
                foreach (Match m in rowMatchs)
                {
                    string siteUrl = m.Groups["siteurl"].Value;
                    // A row without the group or a "/link?" href is skipped. The result is true
                    // only if some later row matches.
                    if (string.IsNullOrEmpty(siteUrl)) { isContain = false; continue; }
                    //搜狗及腾讯的href为http://www.haosou.com/link?m=*********
                    if (siteUrl.IndexOf("/link?") == -1) { isContain = false; continue; }

                    //如果结果页2跳转的话，仍然可以对应到url上
                    CustomSpider spider = new CustomSpider();
                    // Both sides go through TripHttp_s and lose trailing slashes, so "x/page/" and
                    // "x/page" compare equal, ignoring case.
                    string u1 = DomainHelper.TripHttp_s(spider.GetLocationUrl(siteUrl)).TrimEnd('/');
                    if (u1.Equals(DomainHelper.TripHttp_s(extensionInfo).TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
                    {
                        isContain = true;
                        break;
                    }
                    isContain = false;
                }
            }
            //如果没有匹配到，都返回0
            if (!isContain) { return "0"; }

            return "2";
        }
    }
}
