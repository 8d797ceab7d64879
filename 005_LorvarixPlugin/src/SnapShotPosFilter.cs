using Lorvarix.BLL;

namespace Lorvarix.Plugin
{
    /// <summary>
    /// 提取快照日期，并显示位置 曲线图
    /// 该类继承至 IFilter 接口
    /// </summary>
    public class SnapShotPosFilter:IFilter
    {
        /// <summary>
        /// 在ParseWay == 1 时， ParseHtml为显示位置时间曲线
        /// </summary>
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            // Passing true asks the helper for the position-over-time curve rather than only the
            // snapshot date; every call from this filter takes that path.
            bool showPos = true;
            return SnapShotHelper.ParseHtml(showPos, searchengineCode, url, extensionInfo, htmlCode);
        }
    }
}
