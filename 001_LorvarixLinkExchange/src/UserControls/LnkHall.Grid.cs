/*
 * Supplies a virtual-mode grid of partner sites with cell values and tooltips on demand, taken
 * from the rows in _linkExchangeCenter.SiteList, and recolours its link cells as each row is formatted.
 * Both grid handlers return early when _linkExchangeCenter is null or the event's cell falls outside the
 * list, so the grid can be drawn before any data arrives. CellValueNeeded maps the row index
 * straight into SiteList and the column name to one item property. CellFormatting colours the
 * columns named in _columnNameArray according to whether the row is the current one.
 */
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using System;
using System.Windows.Forms;
using WinCommon;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkHall : UserControl, IMainFunction
    {
        /// <summary>
        /// Runs once per formatted cell but recolours every column listed in _columnNameArray for that
        /// row. Each listed column must hold DataGridViewLinkCell cells, or the cast throws.
        /// </summary>
        private void dgvList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewEx dgv = sender as DataGridViewEx;

            if (_linkExchangeCenter == null)
            {
                return;
            }

            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange(_linkExchangeCenter.SiteList, dgv, e))
            {
                return;
            }

            string[] columnNames = _columnNameArray;
            foreach (string columnName in columnNames)
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)dgv[columnName, e.RowIndex];

                // Rows other than the current one get the link colour, while the current row takes
                // its colour from DataGridViewColorRule.StyleForView so it stands out as the
                // selection moves.
                if (dgv.CurrentRow == null || dgv.CurrentRow.Index != e.RowIndex)
                {
                    if (columnName == "colLink2")
                    {
                        cell.ChangeForeColor(DataGridViewColor.LinkColor);
                    }
                    else
                    {
                        cell.ChangeForeColor(DataGridViewColor.LinkColor);
                    }
                }
                else
                {
                    cell.ChangeForeColor(System.Drawing.Color.White);
                }
            }
        }

        /// <summary>
        /// Handles virtual-mode lookups: the grid stores no values, so each cell read comes here
        /// and gets the matching field of SiteList[e.RowIndex].
        /// </summary>
        private void dgvList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            if (_linkExchangeCenter == null)
            {
                return;
            }

            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange(_linkExchangeCenter.SiteList, dgv, e))
            {
                return;
            }

            LinkExchangeCenterItem dataItem = _linkExchangeCenter.SiteList[e.RowIndex];

            // Only LinkSite, LinkPage and TotalBias get tooltip text: the short description, a
            // blank line, a fixed heading, then the longer description. Because the format string
            // holds literal text, content is non-empty for these columns even when both
            // descriptions are null or empty.
            string content;
            switch (dgv.Columns[e.ColumnIndex].Name)
            {
                case "colLink2":
                    content = string.Format("{0}\r\n\r\n盒子推荐说明：\r\n{1}", dataItem.SiteName, dataItem.Keywords);

                    break;
                default:
                    content = string.Empty;

                    break;
            }

            // Columns not named here leave e.Value unset, so their cells show nothing.
            switch (dgv.Columns[e.ColumnIndex].Name)
            {
                case "colLink1":
                    e.Value = dataItem.Status;
                    break;
                case "colLink2":
                    e.Value = dataItem.Url;
                    break;
                case "colText1":
                    e.Value = dataItem.BaiduRank;
                    break;
                case "colText2":
                    e.Value = dataItem.Id;
                    break;
                case "colText3":
                    e.Value = dataItem.BaiduIndex;
                    break;
                case "colText4":
                    e.Value = dataItem.SiteName;
                    break;
                case "colText5":
                    e.Value = dataItem.Pr;
                    break;
                case "colText6":
                    e.Value = dataItem.LinkCount;
                    break;
                case "colText7":
                    e.Value = dataItem.ExportLinkNum;
                    break;
                case "colText8":
                    e.Value = dataItem.SnapshotDate;
                    break;
                case "colText9":
                    e.Value = dataItem.OnlineDays;
                    break;
                case "colText10":
                    e.Value = dataItem.SiteTypeName;
                    break;
                case "colText11":
                    e.Value = dataItem.LinkTypeName;
                    break;
                case "colText12":
                    e.Value = dataItem.ExchangeSuccessTimes;
                    break;
                case "colLink3":
                    e.Value = "申请交换";
                    break;
                case "colIdCheck":
                    e.Value = dataItem.IsRow;
                    break;
                default:
                    break;
            }

            if (content.Length > 0)
            {
                DataGridViewCell oneCell = dgMain.Rows[e.RowIndex].Cells[e.ColumnIndex];
                oneCell.ToolTipText = content;
            }
        }
    }
}
