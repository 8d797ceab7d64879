using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lorvarix.Data.Model.Proxy;
using Newtonsoft.Json;

namespace Lorvarix.BLL
{
    /// <summary>
    /// 解析规则: the result-page rules of each engine and rule type, read once from
    /// plugin_rules.json beside the library.
    /// </summary>
    public static class PluginRuleHelper
    {
        /// <summary>The regex group that holds a rule's value.</summary>
        public const string PluginDataParamName = "result";

        private static readonly Lazy<List<Seo_regruleInfo>> rules = new Lazy<List<Seo_regruleInfo>>(() =>
            JsonConvert.DeserializeObject<List<Seo_regruleInfo>>(File.ReadAllText(
                Path.Combine(Path.GetDirectoryName(new Uri(typeof(PluginRuleHelper).Assembly.CodeBase).LocalPath), "plugin_rules.json"))));

        /// <summary>The engine's rule of that type, or null when it has none.</summary>
        public static Seo_regruleInfo GetPluginRule(string engineCode, string ruleType)
        {
            return rules.Value.FirstOrDefault(r => string.Equals(r.SearchEngineCode, engineCode, StringComparison.OrdinalIgnoreCase) && r.RuleType == ruleType);
        }

        /// <summary>The rule with that ID, or null.</summary>
        public static Seo_regruleInfo GetPluginRule(int ruleId)
        {
            return rules.Value.FirstOrDefault(r => r.ID == ruleId);
        }
    }
}
