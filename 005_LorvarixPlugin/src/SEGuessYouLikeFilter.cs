/*
 * Pulls the related-search suggestions out of a search engine result page: ParseHtml looks up the
 * engine's rule for the related-search plugin type, runs its main pattern over the HTML and
 * returns the matches with later duplicates removed.
 */
using System;
using System.Collections.Generic;
using WinCommon.Util;
using Crypto.Support;

namespace Lorvarix.Plugin
{
    /// <summary>
    /// 搜索引擎相关推荐清洗
    /// </summary>
    public class SEGuessYouLikeFilter
    {

        public List<string> ParseHtml(string searchengineCode, string htmlCode)
        {

            List<string> words = new List<string>();
            if (Data.BLL.SearchResult.IsEmptyResult(searchengineCode, htmlCode))
            {
                return words;
            }

            // An empty result page, a missing rule or an empty main pattern all give back an empty
            // list, never null.
            Data.Model.Proxy.Seo_regruleInfo rule = BLL.PluginRuleHelper.GetPluginRule(searchengineCode, ((short)Sys.PluginType.相关搜索_猜你喜欢).ToString());
            if (rule == null || rule.MainRegPattern.Length == 0)
            {
                return words;
            }

            //百度搜索，抹除脚本
            if (CryptoHelper.DecodeResourceString(26).Equals(searchengineCode))
            {
                htmlCode = WinCommon.Util.HtmlHelper.TripBaiduStyle_Script(htmlCode);
            }

            words = RegexHelper.GetValueList(htmlCode, rule.MainRegPattern);
            
            HashSet<string> hs = new HashSet<string>();
           // Keeps the first copy of each word and removes later ones in place; the i-- makes the
           // loop check the element that slid into slot i, so ["a","b","a","c"] becomes
           // ["a","b","c"].
           for (int i = 0;i<words.Count; i++ ) {
                if (!hs.Contains(words[i]))
                {
                    hs.Add(words[i]);
                }
                else
                {
                    words.RemoveAt(i);
                    i--;
                }
            }
            return words;
        }
    }
}
