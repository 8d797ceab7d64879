/*
 * Finds where a given site first appears in a search-engine result page and returns that rank as
 * text. Both public methods load stored parsing rules for the engine, strip the page through the
 * HTML helper, and split it into result rows, by XPath first and by regex when that gives nothing.
 * They walk the rows in order, pull a domain out of each with the row patterns, and compare it
 * with the site's main domain derived from extensionInfo. ParseHtml wraps the rank with text read
 * from the page by a second rule; GetDomainPosition returns the rank alone.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WinCommon.Util;
using Lorvarix.BLL;
using Lorvarix.Data.BLL;
using Crypto.Support;

namespace Lorvarix.Plugin
{
    public class DomainShoulu_PositionFilter : IFilter
    {
        /// <summary>
        /// 解析搜索页面HTML返回HTML对应的结果安装指定的格式返回.
        ///                                        -3   xmlrule未找到
        ///                                        -93  系统错误
        ///                         0 本页没有结果
        ///                       >=1 [整数] 结果的排名或者页码
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            // Rule key 5 drives row splitting and domain extraction, and rule key 3 only feeds
            // LockCurSiteCurrentPosition at the end.
            Lorvarix.Data.Model.Proxy.Seo_regruleInfo page0RuleInfo = PluginRuleHelper.GetPluginRule(searchengineCode, 5.ToString());
            Lorvarix.Data.Model.Proxy.Seo_regruleInfo page1RuleInfo = PluginRuleHelper.GetPluginRule(searchengineCode, 3.ToString());
            if (SearchResult.IsEmptyResult(searchengineCode, htmlCode))
            {
                // The empty-page check runs before the rule check, so an empty page yields "0\r\n"
                // even when the rules are missing.
                return FormatHtml("", 0);
            }
            if (page0RuleInfo == null || page1RuleInfo == null || page0RuleInfo.MainRegPattern.Length == 0)
            {
                return FormatHtml((-3).ToString(), -3);
            }

            htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
            List<string> regList0 = new List<string>();
            if (!string.IsNullOrEmpty(page0RuleInfo.ContentReg))
            {
                // A null list is treated as a parser failure and returns a bare "-93", not wrapped
                // by FormatHtml.
                regList0 = HtmlCodeParser.GetResultList_XPath(page0RuleInfo.ContentReg, htmlCode);
                if (regList0 == null)
                {
                    return (-93).ToString();
                }
            }
            // Falls back to the main regex when there is no XPath rule or when it found no rows.
            if (string.IsNullOrEmpty(page0RuleInfo.ContentReg) || regList0.Count == 0)
            {
                regList0 = HtmlCodeParser.GetResultList_Regex(page0RuleInfo.MainRegPattern, htmlCode);
            }

            int position = 0;
            // curSiteDomain is the main domain of the lowercased host of extensionInfo, and every
            // row's domain is compared against it.
            string curSiteDomain = DomainHelper.GetMainDomainByHost(DomainHelper.GetUrlHost(extensionInfo).ToLower());
            // The comparison is ordinal and case-sensitive, so this is true only when
            // extensionInfo already equals the derived main domain exactly.
            bool isExactDomainMatch = extensionInfo == curSiteDomain;
            // baseOrder is the 1-based index of the current row and is passed in as the candidate
            // rank.
            int baseOrder = 1;
            foreach (string item in regList0)
            {
                if (page0RuleInfo.RowRegPatternList.Length > 0)
                {
                    // Each line of the rule is a separate pattern, and Windows line endings are
                    // normalised first so that no pattern keeps a trailing '\r'.
                    string[] splitDomainArray = page0RuleInfo.RowRegPatternList.Replace("\r\n", "\n").Split(new char[] { '\n' });
                    for (int i = 0; i < splitDomainArray.Length; i++)
                    {
                        string key = splitDomainArray[i];
                        System.Text.RegularExpressions.Match result4 = Regex.Match(item, key, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                        if (!result4.Success)
                        {
                            // Patterns that do not match this row are skipped; the first one that
                            // does match decides the row.
                            continue;
                        }
                        if (result4.Length > 0)
                        {
                            string domain = result4.Groups[CryptoHelper.DecodeResourceString(6)].Value.Trim();
                            if (domain.Length > 0 && SEResultDomainCompare.IsCurSiteDomain(curSiteDomain, isExactDomainMatch, domain, extensionInfo, baseOrder, ref position))
                            {
                                return FormatHtml(this.LockCurSiteCurrentPosition(page1RuleInfo, htmlCode), position);
                            }
                        }
                        // Reached after the first matching pattern whether or not its domain was
                        // the site's, so later patterns are never tried for this row.
                        break;
                    }
                }
                else if (SEResultDomainCompare.IsCurSiteDomain(curSiteDomain, isExactDomainMatch, item, extensionInfo, baseOrder, ref position))
                {
                    return FormatHtml(this.LockCurSiteCurrentPosition(page1RuleInfo, htmlCode), position);
                }
                baseOrder++;
            }
            // No row matched, so position keeps whatever the ref calls left in it, starting from
            // 0.
            return FormatHtml(this.LockCurSiteCurrentPosition(page1RuleInfo, htmlCode), position);
        }

        /// <summary>
        /// 解析搜索页面HTML.查找指定的URL的排名
        /// </summary>
        /// <returns>结果的排名或者页码</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetDomainPosition(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            Lorvarix.Data.Model.Proxy.Seo_regruleInfo rule = PluginRuleHelper.GetPluginRule(searchengineCode, 5.ToString());
            if (SearchResult.IsEmptyResult(searchengineCode, htmlCode))
            {
                // The same decoded string serves as the not-found result for an empty page, a
                // missing rule and an unmatched page.
                return CryptoHelper.DecodeResourceString(1064);
            }
            if (rule == null || rule.MainRegPattern.Length == 0)
            {
                WinCommon.Util.LogHelper.Error("一级域名截位词为空");
                return CryptoHelper.DecodeResourceString(1064);
            }

            htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
            List<string> regList = new List<string>();
            if (!string.IsNullOrEmpty(rule.ContentReg))
            {
                regList = HtmlCodeParser.GetResultList_XPath(rule.ContentReg, htmlCode);
                if (regList == null)
                {
                    return (-93).ToString();
                }
            }
            if (string.IsNullOrEmpty(rule.ContentReg) || regList.Count == 0)
            {
                regList = HtmlCodeParser.GetResultList_Regex(rule.MainRegPattern, htmlCode);
            }

            int position = 0;
            string curSiteDomain = DomainHelper.GetMainDomainByHost(DomainHelper.GetUrlHost(extensionInfo).ToLower());
            bool isExactDomainMatch = extensionInfo == curSiteDomain;
            int baseOrder = 1;
            foreach (string item in regList)
            {
                if (rule.RowRegPatternList.Length > 0)
                {
                    string[] splitDomainArray = rule.RowRegPatternList.Replace("\r\n", "\n").Split(new char[] { '\n' });
                    for (int i = 0; i < splitDomainArray.Length; i++)
                    {
                        string key = splitDomainArray[i];
                        System.Text.RegularExpressions.Match result4 = Regex.Match(item, key, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                        if (!result4.Success)
                        {
                            continue;
                        }
                        if (result4.Length > 0)
                        {
                            string domain = result4.Groups[CryptoHelper.DecodeResourceString(6)].Value.Trim();
                            if (domain.Length > 0 && SEResultDomainCompare.IsCurSiteDomain(curSiteDomain, isExactDomainMatch, domain, extensionInfo, baseOrder, ref position))
                            {
                                // Returns as soon as the first row matches, so with matching rows
                                // 2 and 5 the rank comes from the call made with baseOrder 2.
                                return position.ToString();
                            }
                        }
                        break;
                    }
                }
                else if (SEResultDomainCompare.IsCurSiteDomain(curSiteDomain, isExactDomainMatch, item, extensionInfo, baseOrder, ref position))
                {
                    return position.ToString();
                }
                baseOrder++;
            }
            return CryptoHelper.DecodeResourceString(1064);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string LockCurSiteCurrentPosition(Lorvarix.Data.Model.Proxy.Seo_regruleInfo page0RuleInfo, string htmlCode)
        {
            // Only the first match of the rule's main pattern over the whole stripped page is
            // used.
            System.Text.RegularExpressions.Match result7 = Regex.Match(htmlCode, page0RuleInfo.MainRegPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // A failed match has Length 0, so a page without a match gives "".
            if (result7.Length > 0)
            {
                return Regex.Replace(result7.Groups[CryptoHelper.DecodeResourceString(6)].Value, "(http[s]{0,1}://){0,1}", "");
            }
            return "";
        }

        /// <summary>
        /// 统一格式化输出
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string FormatHtml(string html, int errorCode)
        {
            // The code goes on the first line and the text on the second: FormatHtml("", 0) gives
            // "0\r\n" and FormatHtml("-3", -3) gives "-3\r\n-3".
            return string.Concat(new object[]
            {
                "", errorCode, "\r\n", html, ""
            });
        }
    }
}
