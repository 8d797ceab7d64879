namespace SystemControl
{
    /// <summary>
    /// 界面文字: the titles of the settings menu's windows.
    /// </summary>
    public static class Language
    {
        public static readonly string[] ConfigNav = { "设置", "关于我们" };
    }
}
