/*
 * Hands snapshot HTML parsing to SnapShotHelper.ParseHtml, passing false first and the other four
 * inputs unchanged.
 */
using Lorvarix.Data.BLL;
using Lorvarix.Plugin;
using System.Data.SqlClient;
using WinCommon.Util;
using Lorvarix.BLL;

namespace Lorvarix.Plugin
{
    public class SnapShotFilter : IFilter
    {
        public string ParseHtml(string searchengineCode, string url, string extensionInfo, string htmlCode)
        {
            return  SnapShotHelper.ParseHtml(false, searchengineCode, url, extensionInfo, htmlCode);
        }
    }
}
