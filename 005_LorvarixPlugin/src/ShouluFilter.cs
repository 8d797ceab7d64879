/*
 * Reads one captured value from a search result page using the engine's rule of type
 * ShouluIndexRuleType. ParseHtml returns the Success code as text for an empty result page and
 * NotSupportedCode when no rule exists; otherwise it passes the page through
 * HtmlHelper.TripBaiduStyle_Script and hands it to GetParam.
 */
using System;
using System.Text.RegularExpressions;
using Lorvarix.Data.BLL;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.Data.Model.Common;
using Lorvarix.BLL;

namespace Lorvarix.Plugin
{
    public class ShouluFilter:IFilter
    {
        private const int ShouluIndexRuleType = 6;
        private const int NotSupportedCode = -3;

        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            if (SearchResult.IsEmptyResult(searchengineCode,htmlCode ))
            {
                return PluginParseResultCode.Success.GetHashCode().ToString();
            }

            Seo_regruleInfo item = null;
            item = PluginRuleHelper.GetPluginRule(searchengineCode,ShouluIndexRuleType.ToString());
            if (item != null)
            {
                htmlCode = WinCommon.Util.HtmlHelper.TripBaiduStyle_Script(htmlCode);
            }
            else
            {
                return NotSupportedCode.ToString();
            }

            return GetParam(item, htmlCode);
        }

        private string GetParam(Seo_regruleInfo item, string htmlCode)
        {
            Match m = Regex.Match(htmlCode, item.MainRegPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (m.Length > 0)
            {
                // Only the first match is used and its commas are removed, so a capture of "1,234"
                // returns "1234".
                return m.Groups[PluginRuleHelper.PluginDataParamName].Value.Replace(",", "");
            }
            else
            {
                // With no match the Success code text is returned, the same text as for an empty
                // page.
                return PluginParseResultCode.Success.GetHashCode().ToString();
            }
        }
    }
}
