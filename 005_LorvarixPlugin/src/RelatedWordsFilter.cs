/*
 * Pulls related-search terms out of a search result page with a regex rule looked up per search
 * engine, and returns them as one string. ParseHtml fetches the rule, passes the page through
 * HtmlHelper.TripBaiduStyle_Script and, if ContentReg is set, narrows it to a captured region via
 * TripRegex. GetRelatedWords then takes each MainRegPattern match, passes it through
 * HtmlHelper.TripHtml, HTML-decodes it and joins the non-empty results with a full-width comma. An
 * empty result page or a missing rule returns a status code as text instead of terms.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Lorvarix.Data.Model.Common;
using Lorvarix.BLL;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.Data.BLL;
using WinCommon.Util;

namespace Lorvarix.Plugin
{
    public class RelatedWordsFilter:IFilter
    {
        private const int RelatedWordsRuleType = 8;
        private const int NotSupportedCode = -3;

        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            if (SearchResult.IsEmptyResult(searchengineCode, htmlCode))
            {
                return  ((int)PluginParseResultCode.Success).ToString();
            }

            Seo_regruleInfo item = null;
            item = PluginRuleHelper.GetPluginRule(searchengineCode, RelatedWordsRuleType.ToString());
            // Stays NotSupportedCode (-3) and is returned as text only when no rule exists for
            // this engine.
            int parseResult = NotSupportedCode; 
            if (item != null)
            {
                htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
            }
            else
            {
                return parseResult.ToString();
            }

            //切除不需要匹配的部分
            if (item.ContentReg != null && item.ContentReg.Length > 0)
            {
                // If ContentReg finds nothing, the page becomes empty and GetRelatedWords returns
                // an empty string.
                htmlCode = TripRegex(htmlCode, item.ContentReg);
            }

            return GetRelatedWords(item, htmlCode);
        }

        private string TripRegex(string s, string regexp)
        {
            Match m = Regex.Match(s, regexp, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // A zero-length match counts as no match; otherwise the trimmed named group is
            // returned, which is empty if that group did not take part.
            if (m.Length > 0)
            {
                return m.Groups[PluginRuleHelper.PluginDataParamName].Value.Trim();
            }
            return "";
        }

        /// <summary>
        /// 取得相关搜索列表
        /// </summary>
        private string GetRelatedWords(Seo_regruleInfo item, string htmlCode)
        {
            StringBuilder retStr = new StringBuilder();
            MatchCollection resMcs = Regex.Matches(htmlCode, item.MainRegPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            string processStr="";
            if (resMcs.Count > 0)
            {                
                foreach (Match mc in resMcs)
                {
                    { 
                        processStr = HtmlHelper.TripHtml(mc.Groups[PluginRuleHelper.PluginDataParamName].Value.Trim());
                    }
                    if(processStr.Length>0)
                    {
                        // Separators go only between entries, so captures "a" and "b" give "a，b"
                        // with no trailing comma.
                        if(retStr.Length>0)
                            retStr.Append("，");
                        retStr.Append(System.Web.HttpUtility.HtmlDecode(processStr));
                    }
                }                
                
            }
            return retStr.ToString();
        }
    }
}
