/*
 * Reads a stored plugin rule and its related content rule, and uses them to count matches in
 * fetched HTML. It returns "<contentCount>MAGICSplit<rowCount>", "0" for an empty or unmatched
 * page, or a negative code as a string when the rules are unusable. The rule selected by the
 * engine code and numeric key supplies the row patterns. The related rule supplies the XPath or
 * regex used for the content list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Lorvarix.Data.Model.Proxy;
using WinCommon.Util;

namespace Lorvarix.Plugin
{
    public class ChuTuFilter:IFilter
    {

        /// <summary>
        /// 按插件规则对采回的htmlcode进行匹配
        /// 并返回结果数与匹配数
        /// </summary>
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            string result = "";

            // The rule type key is the enum's GetHashCode turned into a string; for an int-backed
            // enum this is its underlying value.
            Seo_regruleInfo myPluginRule =
                    Lorvarix.BLL.PluginRuleHelper.GetPluginRule(searchengineCode, NumberEnum.NineTeen.GetHashCode()+"");
            // -3 means there is no plugin rule, or the rule has neither a main pattern nor a
            // related rule id.
            int count = -3;
            Seo_regruleInfo contentRule = null;
            List<string> resultList = null;

            if (myPluginRule == null)
            {
                return count.ToString();
            }
            if (myPluginRule.MainRegPattern.Length == 0 && myPluginRule.RelatedRuleID == 0)
            {
                return count.ToString();
            }

            // -4 covers three cases: no related rule, a related rule with an empty main pattern,
            // or a plugin rule with an empty row pattern list.
            contentRule = Lorvarix.BLL.PluginRuleHelper.GetPluginRule(myPluginRule.RelatedRuleID);
            count = -4;
            if (contentRule == null || contentRule.MainRegPattern.Length == 0)
            {
                return count.ToString();
            }
            if (myPluginRule.RowRegPatternList.Length == 0)
            {
                return count.ToString();
            }

            // A page judged empty returns "0" before any parsing.
            if (Lorvarix.Data.BLL.SearchResult.IsEmptyResult(searchengineCode, htmlCode))
                return "0";
            if ("ENGINE_CODE".Equals(searchengineCode))
                htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);

            resultList = new List<string>();
            // The XPath in ContentReg is tried first. A null list returns -93, while an empty list
            // falls back to the MainRegPattern regex.
            if (!string.IsNullOrEmpty(contentRule.ContentReg))
            {
                resultList = HtmlCodeParser.GetResultList_XPath(contentRule.ContentReg, htmlCode);
                if (resultList == null)
                {
                    count = -93;
                    return count.ToString();
                }
            }
            if (string.IsNullOrEmpty(contentRule.ContentReg) || resultList.Count == 0)
            {
                resultList =
                    HtmlCodeParser.GetResultList_Regex(contentRule.MainRegPattern,
                                                       htmlCode);
            }
            if (resultList.Count == 0)
            {
                LogHelper.Warn("规则没有获取到ContentReg");
                return "0";
            }

            // Row patterns run over the whole htmlCode, not over resultList, so the two counts are
            // independent; for example, 10 content hits and 8 row matches give "10MAGICSplit8".
            MatchCollection mc = RegexHelper.GetMatchRegex(htmlCode, myPluginRule.RowRegPatternList);
            result = resultList.Count + "MAGICSplit" + mc.Count;

            return result;
        }
    }
}
