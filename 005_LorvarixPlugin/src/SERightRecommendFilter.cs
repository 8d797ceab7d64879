/*
 * Builds a dictionary from a result page's right-side recommendation area using the rule stored
 * under RuleType.右侧推荐. Each block selected by the ContentReg XPath becomes an entry keyed by its
 * MainRegPattern value and holding its RowRegPatternList matches. Pages flagged by
 * SearchResult.IsEmptyResult give an empty dictionary.
 */
using System;
using System.Collections.Generic;
using WinCommon.Util;
using Lorvarix.BLL;
using Lorvarix.Data.BLL;
namespace Lorvarix.Plugin
{
    public class SERightRecommendFilter
    {
        public Dictionary<string, List<string>> ParseHtml(string searchengineCode, string htmlCode)
        {
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            if (SearchResult.IsEmptyResult(searchengineCode, htmlCode))
            {
                return result;
            }
            Lorvarix.Data.Model.Proxy.Seo_regruleInfo drule = PluginRuleHelper.GetPluginRule(searchengineCode, Convert.ToInt32(RuleType.右侧推荐).ToString());
            // All three patterns must be non-empty, otherwise an empty dictionary is returned.
            if (drule == null || drule.MainRegPattern.Length == 0 || drule.RowRegPatternList.Length == 0 || drule.ContentReg.Length == 0)
            {
                return result;
            }

            // Cleaning with TripBaiduStyle_Script applies only when the code equals
            // SEConst.BaiduSEName.
            if (SEConst.BaiduSEName.Equals(searchengineCode))//百度搜索去除script
            {
                htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
            }
            //优先取得此值
            List<string> resultList = new List<string>();
            if (drule.ContentReg != null && drule.ContentReg.Length > 0)
            {
                //取得正则反解析的HTML内容
                resultList = HtmlCodeParser.GetResultList_XPath(drule.ContentReg, htmlCode);
                // A null XPath result gives an empty dictionary.
                if (resultList == null)
                {
                    return result;
                }
            }
            if (resultList != null)
            {
                string key = string.Empty;
                foreach (string content in resultList)
                {
                    key = RegexHelper.GetValue(content, drule.MainRegPattern);
                    if (key.Length > 0)
                    {
                        List<string> value = RegexHelper.GetValueList(content, drule.RowRegPatternList);

                        // Blocks without a key or without row values are skipped, and a repeated
                        // key keeps the first block's list.
                        if (value.Count > 0 && !result.ContainsKey(key))
                        {
                            result.Add(key, value);
                        }
                    }
                }
            }
            return result;
        }
    }
}
