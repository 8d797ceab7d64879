namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// 常量: names of the main window's tab buttons.
    /// </summary>
    public static class ConstKey
    {
        /// <summary>The "my sites" tab.</summary>
        public const string FUNCTION_TAB_MYSITE = "skinLinkLabel2si";
    }
}
