/*
 * Writes exchanged links, own sites or monitored links to a spreadsheet or CSV file. Each public
 * method maps its items to dictionaries whose keys become the header row, in the order listed. It
 * then hands them to Save, which writes the file through MiniExcel as XLSX or CSV.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using MiniExcelLibs;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>
    /// 导出: writes a list to the file as an Excel sheet (.xlsx), or as CSV when isXlsx is false,
    /// one row per site under Chinese headings.
    /// </summary>
    public static class LinkSiteExport
    {
        public static void ExportExchangeSiteList(List<LinkMyExchangeItem> list, string filePath, bool isXlsx)
        {
            Save(filePath, isXlsx, list.Select(x => new Dictionary<string, object>
            {
                { "我的网站", x.MyUrl },
                { "我的关键词", x.MyKeyWord },
                { "对方网站", x.OtherSiteUrl },
                { "对方网站名称", x.OtherSiteName },
                { "对方关键词", x.OtherKeyWord },
                { "交换时间", x.ExchangeTime }
            }));
        }

        public static void ExportMySiteList(List<LinkMySiteItem> list, bool isSitePage, string filePath, bool isXlsx)
        {
            // isSitePage only switches the first two headings between page and site wording; the
            // values come from the same fields.
            Save(filePath, isXlsx, list.Select(x => new Dictionary<string, object>
            {
                { isSitePage ? "页面地址" : "网站地址", x.SiteUrl },
                { isSitePage ? "页面名称" : "网站名称", x.SiteName },
                { "百度权重", x.BaiduRank },
                { "百度收录", x.Baidu_Shoulu },
                { "谷歌收录", x.Google_Shoulu },
                { "360收录", x.So360_Shoulu },
                { "PR", x.GooglePR },
                { "导出链接", x.ExportLinkNum },
                { "反链数", x.BackLink },
                { "更新时间", x.LastUpdateTime }
            }));
        }

        public static void ExportMonitorList(List<LinkMonitorSiteInfo> list, string filePath, bool isXlsx)
        {
            Save(filePath, isXlsx, list.Select(x => new Dictionary<string, object>
            {
                { "我的网站", x.MySite },
                { "我的关键词", x.MyKeyword },
                { "对方网站", x.OtherSite },
                { "对方关键词", x.OtherKeyword },
                { "状态", x.Status },
                { "导出链接", x.ExportLink },
                { "更新时间", x.UpdateTime }
            }));
        }

        private static void Save(string filePath, bool isXlsx, IEnumerable<Dictionary<string, object>> rows)
        {
            // An existing file is deleted first, so SaveAs writes a new file at the path rather
            // than finding one already there.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            // The rows are materialized before saving. true prints the header row from the
            // dictionary keys, and the sheet is named Sheet1.
            MiniExcel.SaveAs(filePath, rows.ToList(), true, "Sheet1", isXlsx ? ExcelType.XLSX : ExcelType.CSV);
        }
    }
}
