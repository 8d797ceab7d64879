#region

using System.Web;

#endregion

namespace WinCommon.Crawler
{
    /// <summary>
    /// Implicit values run 0 to 4 in this order; reordering changes them.
    /// </summary>
    public enum HttpAction
    {
        GET,
        POST,
        PUT,
        DELETE,
        HEAD
    }
}
