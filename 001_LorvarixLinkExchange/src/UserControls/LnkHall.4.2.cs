/*
 * Supplies cell text and link colours for a grid that lists link-exchange sites held in
 * _linkExchangeCenterResponseInfo.SiteList. One handler fills a requested cell's value from the
 * site at that row, picked by the column's DataPropertyName. The other recolours the row's link
 * cells depending on whether that row holds the current cell. Both handlers do nothing until a
 * response has been stored. Both first pass the list, grid and event to IsLegalGridCellRange, so
 * the indexing by row and column happens only after that check succeeds.
 */
using System.Drawing;
using System.Windows.Forms;
using WinCommon.CommonControl.DataGridView;
using WinCommon.CommonWindows.Msg;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.CustomForm;
using Lorvarix.Utility.Common;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common.DataAccess;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiParam;
using Lorvarix.Utility.ShowDataListViewer.Forms;
using Lorvarix.Utility.ShowDataListViewer.UserControls.ViewDataList.MouseStrip;
using Lorvarix.Utility.Controls;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkHall : UserControl,IMainFunction
    {
        /// <summary>
        /// Fills e.Value for one requested cell from the SiteList item whose index equals the grid
        /// row, so grid row n must show SiteList[n]. The column's DataPropertyName chooses the
        /// property. Numeric properties use -1 as "no data" and are shown blank; other properties
        /// are passed through unchanged.
        /// </summary>
        private void LnkHall_HyperLinkClickEvent(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            // Without a stored response there is no list to read, so the cell keeps whatever value
            // the grid already had.
            if (_linkExchangeCenterResponseInfo == null) return;
            // SiteList[e.RowIndex] and view.Columns[e.ColumnIndex] below are indexed only when
            // this check on the list, grid and event succeeds.
            if (WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange(_linkExchangeCenterResponseInfo.SiteList, view, e))
            {
                LinkExchangeCenterItem item = _linkExchangeCenterResponseInfo.SiteList[e.RowIndex];
                // The match is on DataPropertyName, not the column's Name, and is case-sensitive.
                // A column whose property name differs in case or spelling, such as "url", falls
                // to default and gets no value.
                switch ((view.Columns[e.ColumnIndex].DataPropertyName))
                {
                    case "URL":
                        e.Value = item.URL;
                        break;
                    case "WebSize":
                        // Worked example: WebSize -1 gives an empty cell, and WebSize 1200 gives
                        // "1200". The numeric cases below follow the same pattern.
                        e.Value = item.WebSize == -1 ? string.Empty : item.WebSize.ToString();
                        break;
                    case "Rank":
                        e.Value = item.Rank == -1 ? string.Empty : item.Rank.ToString();
                        break;
                    case "BaiduInclude":
                        e.Value = item.BaiduInclude == -1 ? string.Empty : item.BaiduInclude.ToString();
                        break;
                    case "BaiduPower":
                        e.Value = item.BaiduPower == -1 ? string.Empty : item.BaiduPower.ToString();
                        break;
                    case "PageRank":
                        e.Value = item.PageRank == -1 ? string.Empty : item.PageRank.ToString();
                        break;
                    case "GoogleIndex":
                        e.Value = item.GoogleIndex == -1 ? string.Empty : item.GoogleIndex.ToString();
                        break;
                    case "X":
                        e.Value = item.X == -1 ? string.Empty : item.X.ToString();
                        break;
                    case "RecPR":
                        e.Value = item.RecPR == -1 ? string.Empty : item.RecPR.ToString();
                        break;
                    // The column key "Ip" reads item.IP, while the separate key "Ip138" further
                    // down reads item.Ip138.
                    case "Ip":
                        e.Value = item.IP;
                        break;
                    case "SiteBacklinkDensity":
                        // No -1 check is applied here; the value is handed to the grid exactly as
                        // the item holds it.
                        e.Value = item.SiteBacklinkDensity;
                        break;
                    case "BaiduRedirect":
                        e.Value = item.BaiduRedirect == -1 ? string.Empty : item.BaiduRedirect.ToString();
                        break;
                    case "WebServer":
                        e.Value = item.WebServer;
                        break;
                    case "AlexaChinaRank":
                        e.Value = item.AlexaChinaRank == -1 ? string.Empty : item.AlexaChinaRank.ToString();
                        break;
                    case "AlexaChinaTime":
                        e.Value = item.AlexaChinaTime == -1 ? string.Empty : item.AlexaChinaTime.ToString();
                        break;
                    case "AlexaWorldRank":
                        e.Value = item.AlexaWorldRank == -1 ? string.Empty : item.AlexaWorldRank.ToString();
                        break;
                    case "AlexaWorldTime":
                        e.Value = item.AlexaWorldTime == -1 ? string.Empty : item.AlexaWorldTime.ToString();
                        break;
                    case "AlexaWorldSpeed":
                        e.Value = item.AlexaWorldSpeed == -1 ? string.Empty : item.AlexaWorldSpeed.ToString();
                        break;
                    case "AlexaChinaRankDelta":
                        e.Value = item.AlexaChinaRankDelta == -1 ? string.Empty : item.AlexaChinaRankDelta.ToString();
                        break;
                    case "AlexaWorldRankDelta":
                        e.Value = item.AlexaWorldRankDelta == -1 ? string.Empty : item.AlexaWorldRankDelta.ToString();
                        break;
                    case "BaiduDel":
                        e.Value = item.BaiduDel == -1 ? string.Empty : item.BaiduDel.ToString();
                        break;
                    case "ICP":
                        e.Value = item.ICP;
                        break;
                    case "BaiduKeyWord":
                        e.Value = item.BaiduKeyWord == -1 ? string.Empty : item.BaiduKeyWord.ToString();
                        break;
                    case "BaiduLink":
                        e.Value = item.BaiduLink == -1 ? string.Empty : item.BaiduLink.ToString();
                        break;
                    case "BaiduEquivalent":
                        e.Value = item.BaiduEquivalent == -1 ? string.Empty : item.BaiduEquivalent.ToString();
                        break;
                    // Same -1 to blank rule as the other numeric columns.
                    case "HaoDongXi":
                        e.Value = item.HaoDongXi == -1 ? string.Empty : item.HaoDongXi.ToString();
                        break;
                    case "Ip138":
                        e.Value = item.Ip138;
                        break;
                    case "BaiduSearchTime":
                        // BaiduSearchTime is compared to -1 like the counts, so it is treated as
                        // numeric here.
                        e.Value = item.BaiduSearchTime ==  -1 ? string.Empty : item.BaiduSearchTime.ToString();
                        break;
                    case "BaiduHz":
                        e.Value = item.BaiduHz == -1 ? string.Empty : item.BaiduHz.ToString();
                        break;
                    case "GoogleTime":
                        e.Value = item.GoogleTime == -1 ? string.Empty : item.GoogleTime.ToString();
                        break;
                    case "GoogleSpeed":
                        e.Value = item.GoogleSpeed == -1 ? string.Empty : item.GoogleSpeed.ToString();
                        break;
                    case "GoogleTitle":
                        e.Value = item.GoogleTitle;
                        break;
                    case "LastIncludeTime":
                        // LastIncludeTime is assigned directly without the -1 test, unlike the
                        // other time-named columns.
                        e.Value = item.LastIncludeTime;
                        break;
                    case "Category":
                        e.Value = item.Category;
                        break;
                    case "Money":
                        // Money also uses -1 for "no data", so an amount of 0 still shows as "0".
                        e.Value = item.Money ==  -1 ? string.Empty : item.Money.ToString();
                        break;
                    case "Company":
                        e.Value = item.Company;
                        break;
                    case "Owner":
                        e.Value = item.Owner;
                        break;
                    case "Address":
                        e.Value = item.Address;
                        break;
                    case "OrderList":
                        e.Value = item.OrderList;
                        break;
                    case "PS":
                        e.Value = item.PS;
                        break;
                    // Any other property name leaves e.Value untouched, so new columns need their
                    // own case here to show data.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Runs for each cell being formatted, yet recolours all listed link cells of that row:
        /// white in the current cell's row, the default link colour in other rows.
        /// </summary>
        private void LnkHall_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The sender is expected to be the extended grid. The handler reads view.CurrentCell
            // and indexes cells by column name through it.
            DataGridViewEx view = sender as DataGridViewEx;
            if (_linkExchangeCenterResponseInfo == null) return;
            // This is the same range guard as the value handler, so formatting requests outside
            // the list's rows change no colours.
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange(_linkExchangeCenterResponseInfo.SiteList, view, e)) return;
            // Every name in _columnNameArray must name a column whose cell in this row is a
            // DataGridViewLinkCell, because the cast below throws InvalidCastException otherwise.
            foreach (string name in _columnNameArray)
            {
                // The grid indexer takes the column name and row index, so the column's position
                // can change without affecting this lookup.
                DataGridViewLinkCell selectedLinkCell = (DataGridViewLinkCell)view[name, e.RowIndex];
                // The test compares the current cell's row with the row being formatted, so only
                // the link cells of the current cell's row turn white.
                if (view.CurrentCell.RowIndex == e.RowIndex)
                {
                    // Setting white and moving straight on to the next name means the later
                    // branches never override this colour for the current row.
                    selectedLinkCell.LinkColor = Color.White;
                    continue;
                }
                // Outside the current row, URL is handled in its own branch but receives the same
                // DataGridViewColor.LinkColor as every other listed column.
                if (name=="URL")
                {
                    selectedLinkCell.LinkColor = DataGridViewColor.LinkColor;
                    continue;
                }
                // This resets any white left from when this row last held the current cell, so
                // only one row stays highlighted after the current cell moves.
                selectedLinkCell.LinkColor = DataGridViewColor.LinkColor;
            }
        }
    }
}
