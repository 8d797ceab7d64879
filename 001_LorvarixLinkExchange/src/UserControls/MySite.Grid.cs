/*
 * The grid's cell values and the row menu of MySite, which none of its pieces holds in a form
 * that matches the designer: each column shows the figure of the site item named in the
 * column's header, and the menu exports the list, opens the SEO lookup or updates all sites.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite
    {
        private void SiteGridCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows that IsInvalidRow rejects return before mySiteList.SiteList is indexed, so such
            // a row gets neither a value nor a tooltip.
            if (IsInvalidRow(e.RowIndex))
            {
                return;
            }
            LinkMySiteItem item = mySiteList.SiteList[e.RowIndex];
            DataGridViewColumn column = dataGridView1.Columns[e.ColumnIndex];
            // The chain compares column objects, not names, so what a column shows follows this
            // mapping even where its name suggests otherwise; the first match wins, and a column
            // matching none leaves e.Value unset.
            if (column == colWeight) e.Value = item.SiteName;
            else if (column == colPRank) e.Value = item.AuthStatus ? "已验证" : "验证";
            else if (column == colPr) e.Value = SeoDataDisplay.BaiduIsShou(item.Baidu_Shoulu);
            else if (column == colConvertRate) e.Value = SeoDataDisplay.DisplayValue(item.Google_Shoulu);
            else if (column == colLaChain) e.Value = SeoDataDisplay.DisplayValue(item.So360_Shoulu);
            else if (column == colRLConvertRate) e.Value = SeoDataDisplay.DisplayValue(item.LorvarixWordsNum);
            else if (column == colCt) e.Value = SeoDataDisplay.DisplayValue(item.BaiduRank);
            else if (column == colPSize) e.Value = SeoDataDisplay.DisplayValue(item.GooglePR);
            else if (column == colHost) e.Value = item.ExportLinkNum;
            else if (column == colIndexDate) e.Value = item.BackLink;
            else if (column == colKeyCount) e.Value = item.LinkType;
            else if (column == colReferringSites) e.Value = SeoDataDisplay.LastUpdateTime(item.LastUpdateTime);
            else if (column == colHtml) e.Value = item.IsUpdating ? "更新中" : "立即更新";
            else if (column == colTitle) e.Value = "修改 | 删除";
            // Every cell of the row, whether or not it matched a column above, gets the site's URL
            // as its tooltip. It is set again on each value request.
            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = item.SiteUrl;
        }

        /// <summary>
        /// The menu is closed first. row is -1 when the grid has no current row.
        /// </summary>
        private void commonMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            commonMenu1.Close();
            int row = dataGridView1.CurrentRow == null ? -1 : dataGridView1.CurrentRow.Index;
            switch (e.ClickedItem.Name)
            {
                case "exportMonitorToTextMenuItem":
                    // The export is described by the current user, the trimmed filter keyword and
                    // the compact-tab flag, not by the grid's rows, so it runs without a current
                    // row.
                    CommonMenuItemMethod.OpenExportForm(new LinkSiteExportParam
                    {
                        UserID = LoginInfo.CurrentUser.UserID,
                        KeyWord = filterBar1.Keyword.Trim(),
                        IsSitePage = IsCompactTabSelected,
                        ExportType = LinkSiteExportType.MYSITE
                    });
                    break;
                case "applyLinkHallMenuItem":
                    // With no valid row the click does nothing; otherwise the SEO lookup gets that
                    // row's site URL.
                    if (!IsInvalidRow(row))
                    {
                        CommonMenuItemMethod.LorvarixSEOCheck(mySiteList.SiteList[row].SiteUrl);
                    }
                    break;
                case "selectCheckedRowMenuItem":
                    // Updates every site, within the day's update limit.
                    UpdateLimitCheck check = new UpdateLimitCheck { owner = this };
                    // Both delegates are bound to the same UpdateLimitCheck, whose owner is this
                    // control. BeginInvoke starts the helper here and nothing waits for its
                    // result.
                    new AsyncMethodInvokeHelper(new MethodInvoker(check.LoadUpdateLimited), new MethodInvoker(check.ShowUpdateLimit), this).BeginInvoke();
                    break;
            }
        }
    }
}
