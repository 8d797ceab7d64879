namespace Lorvarix.Data.Model.Proxy
{
    /// <summary>
    /// 解析规则: how one kind of search-engine result page is read. ContentReg (an XPath) picks
    /// the result rows and is tried first; RowRegPatternList holds row regexes, one a line;
    /// MainRegPattern is the regex for one value (its group "result"); RelatedRuleID names a
    /// second rule the filter reads the rows with.
    /// </summary>
    public class Seo_regruleInfo
    {
        public int ID { get; set; }

        public string SearchEngineCode { get; set; }

        public string RuleType { get; set; }

        public string ContentReg { get; set; }

        public string MainRegPattern { get; set; }

        public string RowRegPatternList { get; set; }

        public int RelatedRuleID { get; set; }
    }
}
