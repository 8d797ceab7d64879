/*
 * Pulls one matched region out of a search engine's result HTML, using the rule looked up by
 * engine code and rule type "22". It returns the matched text or a fixed message.
 */
using System;
using Lorvarix.Data.BLL;
using Lorvarix.Plugin;
using System.Data.SqlClient;
using WinCommon.Util;
using Lorvarix.BLL;
using Lorvarix.Data.Model.Proxy;

namespace Lorvarix.Plugin
{
    public class ShouluIndexFilter : IFilter
    {
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            string ret = "-3";
            // An empty result page returns the message before any rule lookup happens.
            if (SearchResult.IsEmptyResult(searchengineCode, htmlCode))
            {
                return "没有抓取到相关信息,请检查该关键词是否正常收录.";

            }
            string type = "22";
            Seo_regruleInfo seoRuleInfo = PluginRuleHelper.GetPluginRule(searchengineCode, type.ToString());

            if (seoRuleInfo == null)
            {
                LogHelper.Warn("没有获取到搜索引擎:" + searchengineCode + "对应的规则。");

                // A missing rule yields the code "-3" instead of the message, after a warning is
                // logged.
                return ret.ToString();
            }

            string retContent = "没有抓取到相关信息,请检查该关键词是否正常收录.";
            retContent = RegexHelper.GetValue(htmlCode, seoRuleInfo.MainRegPattern);
            // An empty match falls back to the message. Otherwise every "$PageSeparator$" marker
            // is removed.
            if (retContent.Length > 0)
            {
                retContent = retContent.Replace("$PageSeparator$", "");
            }
            else
            {
                retContent = "没有抓取到相关信息,请检查该关键词是否正常收录.";
            }
            return retContent;
        }
    }
}
