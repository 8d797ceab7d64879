/*
 * Holds the search-engine choices for weight and index filters, the words the interface shows, and
 * the message texts, each message named by its own text.
 */
namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// 权重/收录的搜索引擎
    /// </summary>
    public enum RecordEnum
    {
        /// <summary>
        /// Without explicit values these number 0 to 5 by declaration order (Baidu 0, NoRecord 5),
        /// so reordering changes the numbers of the members that follow.
        /// </summary>
        Baidu,
        So360,
        Google,
        All,
        Record,
        NoRecord
    }

    /// <summary>
    /// 界面用词
    /// </summary>
    public static class LanguageText
    {
        public static class Word
        {
            public const string DateBaidu = "百度权重";
            public const string So360 = "360权重";
            public const string AbsoluteUrlTypeNone = "不限";
            public const string AbsoluteUrlTypeUserAgreement = "用户协议";
            public const string AbsoluteUrlTypeUserDatum = "用户资料";
        }
    }

    /// <summary>
    /// 提示文字: each message is named by its own text.
    /// </summary>
    public static class Resource
    {
        public const string 出价范围超出正常值 = "出价范围超出正常值";
        public const string 网站参数异常 = "网站参数异常";
        public const string 权重范围异常 = "权重范围异常";
        public const string 异常 = "异常";
    }
}
