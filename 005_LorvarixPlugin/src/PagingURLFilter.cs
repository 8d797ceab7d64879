/*
 * Extracts a list of link strings from a result page's HTML using the rule stored under
 * RuleType.获取页面链接 for the given search engine code. The HTML is cleaned with
 * TripBaiduStyle_Script, optionally narrowed by ContentReg, and then every MainRegPattern match is
 * returned.
 */
using System.Collections.Generic;
using WinCommon.Util;
using Lorvarix.BLL;
using WinCommon.Crawler;
using Lorvarix.Data;
using System;

namespace Lorvarix.Plugin
{
    public class PagingURLFilter
    {
        public static List<string> ParseHtml(string searchengineCode, string htmlCode,ref string errMsg)
        {
            List<string> result = new List<string>();

            Lorvarix.Data.Model.Proxy.Seo_regruleInfo drule = PluginRuleHelper.GetPluginRule(searchengineCode, Convert.ToInt32(RuleType.获取页面链接).ToString());
            // A missing rule, or one with both patterns empty, returns an empty list and sets
            // errMsg; on success errMsg is left as passed in.
            if (drule == null || (string.IsNullOrEmpty(drule.ContentReg) && string.IsNullOrEmpty(drule.MainRegPattern)))
            {
                errMsg = "一次获取数量规则失效";
                LogHelper.Warn(errMsg);
                return result;
            }
            htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
            if (!string.IsNullOrEmpty(drule.ContentReg))
            {
                // Only the value matched by ContentReg is searched by MainRegPattern.
                htmlCode = RegexHelper.GetValue(htmlCode, drule.ContentReg);
            }
            result = RegexHelper.GetValueList(htmlCode, drule.MainRegPattern);
            return result;
        }
    }
}
