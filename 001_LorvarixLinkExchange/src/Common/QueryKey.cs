namespace Lorvarix.LinkExchange.Common
{
    /// <summary>The window messages a second start sends the running one: show it, or exit.</summary>
    public static class QueryKey
    {
        public const string MSG_FINDMONITOR = "Lorvarix.LinkExchange.MainForm.Show";
        public const string MSG_EXIT = "Lorvarix.LinkExchange.MainForm.Exit";
    }
}
