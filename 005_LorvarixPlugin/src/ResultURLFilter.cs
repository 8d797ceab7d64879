/*
 * Turns a search result page's HTML into outgoing links for a search engine code using stored
 * XPath and regex rules. ParseHtml loads the RuleType.微管家 rule, may overlay patterns from its
 * related rule, selects blocks, and emits one "url$$$text" entry per block. The other static
 * methods are helpers that pull URLs out of fragments; ParseHtml uses the two-argument GetRealUrl.
 */
using System;
using System.Collections.Generic;
using System.Net.Cache;
using System.Text.RegularExpressions;
using WinCommon.Util;
using Lorvarix.BLL;

namespace Lorvarix.Plugin
{
    public class ResultURLFilter
    {
        public static List<string> ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode, bool autoDeCode)
        {
            List<string> ret = new List<string>();
            string SERCode = searchengineCode;
            Lorvarix.Data.Model.Proxy.Seo_regruleInfo mainRule, relationRule;
            mainRule = PluginRuleHelper.GetPluginRule(SERCode, Convert.ToInt32(RuleType.微管家).ToString());            
            relationRule = new Lorvarix.Data.Model.Proxy.Seo_regruleInfo();
            // The rule counts as missing only when it is null, or has an empty MainRegPattern and
            // no related rule ID.
            if (mainRule == null || (mainRule != null && mainRule.MainRegPattern.Length == 0 && mainRule.RelatedRuleID == 0))
            {
                LogHelper.Warn("未提取到链出信息");
                return ret;
            }

            // A related rule with a non-empty MainRegPattern overwrites ContentReg and
            // MainRegPattern on the loaded main rule; its RowRegPatternList is used separately
            // below to find a preferred URL.
            relationRule = PluginRuleHelper.GetPluginRule(mainRule.RelatedRuleID);
            if (relationRule != null && relationRule.MainRegPattern.Length > 0)
            {
                mainRule.ContentReg = relationRule.ContentReg;
                mainRule.MainRegPattern = relationRule.MainRegPattern;
            }

            htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
            //优先取得此值
            List<string> resultList = new List<string>();
            string line;
            //取得行反解析 规则

            if (mainRule.ContentReg != null && mainRule.ContentReg.Length > 0)
            {
                //取得正则反解析的HTML内容
                resultList = HtmlCodeParser.GetResultList_XPath(mainRule.ContentReg, htmlCode);
                // A null XPath result ends the parse, while an empty list falls through to the
                // regex below.
                if (resultList == null)
                {
                    LogHelper.Warn("解析链出灰色区,XPathlist 未找到结果");
                    return ret;
                }
            }
            // XPath blocks take priority; MainRegPattern selects blocks only when ContentReg is
            // empty or XPath found none.
            if (string.IsNullOrEmpty(mainRule.ContentReg) || resultList.Count == 0)
            {
                resultList = HtmlCodeParser.GetResultList_Regex(mainRule.MainRegPattern, htmlCode);
            }

            string  url2 = string.Empty, webName = string.Empty, parentPath = string.Empty, innerHtml = string.Empty;
            foreach (string item in resultList)
            {
                url2 = string.Empty;
                if (relationRule != null && !string.IsNullOrEmpty(relationRule.RowRegPatternList))
                {
                    url2 = GetRealUrl(item, relationRule.RowRegPatternList);
                    // A candidate without any dot, such as "#", is discarded.
                    if (url2.IndexOf('.') == -1)
                        url2 = "";
                }
                // RowRegPatternList is the same for every item, so when it is empty the method
                // returns an empty list at the first item.
                if (mainRule.RowRegPatternList.Length > 0)
                {
                    // Patterns are newline-separated and tried in order; the first match decides
                    // the item, and if url2 is still empty then the item adds nothing.
                    foreach (string regPattern in mainRule.RowRegPatternList.Replace("\r\n", "\n").Split('\n'))
                    {
                        Match m = Regex.Match(item, regPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                        if (m.Success)
                        {
                            if (m == null || m.Length <= 0)
                            {
                                break;
                            }
                            if (autoDeCode)
                            {
                                line = UrlHelper.DecodeURL(m.Groups["href"].Value);
                            }
                            else
                            {
                                line = m.Groups["href"].Value;
                            }

                            if (url2.Length == 0)
                            {
                                url2 = line;
                            }
                            else
                            {
                                parentPath = DomainHelper.GetUrlPath(url2);
                                if (parentPath.Length == 0 || parentPath.Equals("/"))
                                {
                                    url2 = line;
                                }
                            }
                            if (url2.Length > 0)
                            {
                                // URLs containing "baidu" are replaced by what
                                // CustomSpider.GetLocationUrl returns for them.
                                if (url2.IndexOf("baidu") != -1)
                                {
                                    url2 = (new WinCommon.Crawler.CustomSpider()).GetLocationUrl(url2);
                                }
                                innerHtml = m.Groups["innerHtml"].Value;
                                innerHtml = HtmlHelper.TripHtml(innerHtml);
                                innerHtml = HtmlHelper.TripHtmlScript_Css_OtherTag(innerHtml);
                                ret.Add(url2 + "$$$" + innerHtml);
                            }
                            break;
                        }
                    }
                }
                else
                {
                    LogHelper.Warn("未提取到链出信息");
                    return ret;
                }
            }
            return ret;
        }
        public static List<string> ParseHtml_BaiduLocal(string searchengineCode, string url, string extensionInfo, string htmlCode, bool autoDeCode)
        {
            // Only htmlCode is used; the URL must sit between `<a href="` and
            // `",window.location.href);` and hold only word characters, dots, slashes and hyphens,
            // so a URL with "?" is not matched.
            List<string> resultList = RegexHelper.GetValueList(htmlCode, @"(?<=((<a href=\"")))(http|ftp|https)://[\w\./-]+(?=(\"",window.location.href);)");
            return resultList;

        }
        /// <summary>
        /// 从字符串中获取链接
        /// </summary>
        /// <param name="line"></param>
        /// <param name="regPattern"></param>
        /// <returns></returns>
        public static string GetRealUrl(string line, string regPattern)
        {
            // Returns the trimmed href group of the first pattern giving a non-empty match, or ""
            // when none does or the group is absent.
            string[] regPatternArr = regPattern.Replace("\r\n", "\n").Split('\n');
            foreach (string temp in regPatternArr)
            {
                Match m = Regex.Match(line, temp, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (m != null && m.Length > 0)
                {
                    return m.Groups["href"].Value.Trim();
                }
            }
            return "";
        }

        public static string GetRealUrl(string value)
        {
            string retUrl, value1;
            int tempIdx;

            // Text from `encode = "` onward is dropped, unless the marker starts the string.
            if (value.Contains("encode = \""))
            {
                value1 = value;
                tempIdx = value.IndexOf("encode = \"");
                if (tempIdx > 0)
                {
                    value = value.Substring(0, tempIdx);
                }
                else
                {
                    value = value1;
                }
            }

            // The URL is the text before "data-locatedStatus=", else before ` mu="`, else the
            // aladdin_click value from the tag-stripped text.
            tempIdx = value.IndexOf("data-locatedStatus=");
            if (tempIdx > -1)
            {
                retUrl = value.Substring(0, tempIdx);
            }
            else
            {
                retUrl = string.Empty;
            }

            if (retUrl.Length <= 0)
            {
                tempIdx = value.IndexOf(" mu=\"");
                if (tempIdx > -1)
                {
                    retUrl = value.Substring(0, tempIdx);
                }
            }
            if (retUrl.Length <= 0)
            {
                retUrl = RegexHelper.GetValue(HtmlHelper.TripHtml(value).Trim(), @"(?<=aladdin_click=')[^']+(?=')");
            }
            if (retUrl.Contains("baidu.com/link?url="))
            {
                retUrl = RegexHelper.GetValue(retUrl, @"(?<=are_count=1&url=)http://[^&]+");
            }
            return retUrl;
        }
        public static string GetHref(string href_Name, ref string name)
        {
            string retUrl;

            // The URL is the text before the first `">`, or the whole input; name is set through
            // TripHtml only when at least one character follows `">`, otherwise it is emptied.
            int tempIdx = href_Name.IndexOf("\">");
            if (tempIdx > -1)
            {
                retUrl = href_Name.Substring(0, tempIdx);
            }
            else
            {
                retUrl = href_Name;
            }

            if (tempIdx > -1 && tempIdx < href_Name.Length - 2)
            {
                name = HtmlHelper.TripHtml(href_Name.Substring(tempIdx + 1));
            }
            else
            {
                name = string.Empty;
            }
            return retUrl;
        }
    }
}
