using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Lorvarix.BLL;

namespace Lorvarix.Plugin
{
    /// <summary>Rule types the filters name (the numbered ones they pass as numbers).</summary>
    public enum RuleType
    {
        获取页面链接 = 11,
        微管家 = 12,
        右侧推荐 = 13
    }

    public enum SearchConfigType
    {
        DIYPAGE_SEO = 14
    }

    public enum NumberEnum
    {
        NineTeen = 19
    }

    /// <summary>The code a filter answers with when the page holds nothing to count.</summary>
    public enum PluginParseResultCode
    {
        Success = 0
    }

    public static class SEConst
    {
        public const string BaiduSEName = "baidu";
    }

    public static class Extension
    {
        /// <summary>The matches of a pattern written over several lines (its line breaks are layout; \n stands for one).</summary>
        public static IEnumerable<Match> Matches(string input, string pattern)
        {
            return Regex.Matches(input, pattern.Replace("\r", "").Replace("\n", ""), RegexOptions.IgnoreCase).Cast<Match>();
        }
    }
}

namespace Lorvarix.Plugin.Sys
{
    public enum PluginType : short
    {
        相关搜索_猜你喜欢 = 26
    }
}

namespace Lorvarix.Data.BLL
{
    /// <summary>搜索结果: whether a result page says it found nothing (the engine's rule type 0).</summary>
    public static class SearchResult
    {
        public static bool IsEmptyResult(string engineCode, string html)
        {
            var rule = PluginRuleHelper.GetPluginRule(engineCode, "0");
            return rule != null && !string.IsNullOrEmpty(html) && Regex.IsMatch(html, rule.MainRegPattern, RegexOptions.IgnoreCase);
        }
    }
}
