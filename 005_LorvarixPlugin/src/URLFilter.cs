/*
 * Extracts result URLs from a search engine results page, using the engine's type "10" plugin rule
 * together with the rule it links to. The page is split into result blocks, either by the linked
 * rule's ContentReg XPath or, when that is empty or finds nothing, by the linked rule's main
 * regex. Each block is cleaned by TripHtml, either directly or after pulling out its "URL" group
 * with the linked rule's row patterns. Non-empty URLs are joined with "<>\r\n", and failures
 * return the string codes "-3", "-4" or "-93".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WinCommon.Util;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.BLL;
using System.Text.RegularExpressions;

namespace Lorvarix.Plugin
{
    /// <summary>
    /// URL匹配引擎
    /// 该类继承至 IFilter 接口
    /// </summary>
    public class URLFilter : IFilter
    {
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            Seo_regruleInfo rule = PluginRuleHelper.GetPluginRule(searchengineCode, "10");
            if (rule == null)
            {
                return "-3";
            }
            // A rule with neither its own main pattern nor a linked rule id counts as missing.
            if (rule.MainRegPattern.Length == 0 && rule.RelatedRuleID == 0)
            {
                return "-3";
            }

            Seo_regruleInfo relatedRule = PluginRuleHelper.GetPluginRule(rule.RelatedRuleID);
            if (relatedRule == null || relatedRule.MainRegPattern.Length == 0)
            {
                return "-4";
            }

            // 去除baidu 中删除后栏目
            htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);

            List<string> resultList = null;
            if (!string.IsNullOrEmpty(relatedRule.ContentReg))
            {
                resultList = HtmlCodeParser.GetResultList_XPath(relatedRule.ContentReg, htmlCode);
                // Only a null XPath result is an error; an empty list falls through to the regex
                // below.
                if (resultList == null)
                {
                    return "-93";
                }
            }
            if (string.IsNullOrEmpty(relatedRule.ContentReg) || resultList.Count == 0)
            {
                resultList = HtmlCodeParser.GetResultList_Regex(relatedRule.MainRegPattern, htmlCode);
            }

            StringBuilder builder = new StringBuilder();
            string urlResult = "";
            foreach (string lsRegPattern in resultList)
            {
                if (relatedRule.RowRegPatternList.Length <= 0)
                {
                    urlResult = TripHtml(rule, lsRegPattern);
                    if (urlResult.Length > 0)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append("<>\r\n");
                        }
                        builder.Append(urlResult);
                    }
                    continue;
                }

                // Row patterns are one per line, and only the first one that matches a block is
                // used, even when its URL cleans to an empty string.
                string[] regPatternArray = relatedRule.RowRegPatternList.Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < regPatternArray.Length; i++)
                {
                    string regPattern = regPatternArray[i];
                    Match match = Regex.Match(lsRegPattern, regPattern, RegexOptions.Multiline | RegexOptions.IgnoreCase);

                    if (!match.Success)
                    {
                        continue;
                    }
                    // A successful zero-length match still reaches the break and adds nothing.
                    if (match.Length > 0)
                    {
                        urlResult = TripHtml(rule, match.Groups["URL"].Value);
                        if (urlResult.Length > 0)
                        {
                            if (builder.Length > 0)
                            {
                                builder.Append("<>\r\n");
                            }
                            builder.Append(urlResult);
                        }
                    }
                    break;
                }
            }
            return builder.ToString();
        }

        private string TripHtml(Seo_regruleInfo rule, string tempContent)
        {
            tempContent = HtmlHelper.TripHtml(tempContent);

            if (tempContent.IndexOf("://") > -1)
            {
                // Everything up to and including the first "://" is dropped.
                tempContent = tempContent.Substring(tempContent.IndexOf("://") + 3);
            }

            Match match = Regex.Match(tempContent, rule.RowRegPatternList);
            if (match.Length > 0)
            {
                return match.Groups["URL"].Value.Replace("<>\r\n", "");
            }
            if (tempContent.EndsWith("/") && tempContent.Length > 1)
            {
                return tempContent.Substring(0, tempContent.Length - 1);
            }
            return "";
        }
    }
}
