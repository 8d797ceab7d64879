/*
 * Supplies a virtual-mode grid of partner sites with cell values and tooltips on demand, taken
 * from the rows in nRawpwv8kW.SiteList, and recolours its link cells as each row is formatted.
 * Both grid handlers return early when nRawpwv8kW is null or the event's cell falls outside the
 * list, so the grid can be drawn before any data arrives. CellValueNeeded maps the row index
 * straight into SiteList and the column name to one item property. CellFormatting colours the
 * columns named in gBVwOqutty according to whether the row is the current one.
 */
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Services;
using CSkin;
using System;
using System.Windows.Forms;
using WinCommon;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkHall : UserControl, IMainFunction
    {
        /// <summary>
        /// Runs once per formatted cell but recolours every column listed in gBVwOqutty for that
        /// row. Each listed column must hold DataGridViewLinkCell cells, or the cast throws.
        /// </summary>
        private void dgvList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewEx dgv = sender as DataGridViewEx;

            if (nRawpwv8kW == null)
            {
                return;
            }

            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange(nRawpwv8kW.SiteList, dgv, e))
            {
                return;
            }

            string[] columnNames = gBVwOqutty;
            foreach (string columnName in columnNames)
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)dgv[columnName, e.RowIndex];

                // Rows other than the current one get the link colour, while the current row takes
                // its colour from DataGridViewColorRule.StyleForView so it stands out as the
                // selection moves.
                if (dgv.CurrentRow.Index != e.RowIndex)
                {
                    if (columnName == "LinkSite")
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
                    cell.ChangeForeColor(DataGridViewColorRule.StyleForView.GetColor());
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

            if (nRawpwv8kW == null)
            {
                return;
            }

            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange(nRawpwv8kW.SiteList, dgv, e))
            {
                return;
            }

            LinkExchangeCenterItem dataItem = nRawpwv8kW.SiteList[e.RowIndex];

            // Only LinkSite, LinkPage and TotalBias get tooltip text: the short description, a
            // blank line, a fixed heading, then the longer description. Because the format string
            // holds literal text, content is non-empty for these columns even when both
            // descriptions are null or empty.
            string content;
            switch (dgv.Columns[e.ColumnIndex].Name)
            {
                case "LinkSite":
                    content = string.Format("{0}\r\n\r\n盒子推荐说明：\r\n{1}", dataItem.SiteSdesc, dataItem.SiteBsdesc);

                    break;
                case "LinkPage":
                    content = string.Format("{0}\r\n\r\n盒子推荐说明：\r\n{1}", dataItem.PageSdesc, dataItem.PageBsdesc);

                    break;
                case "TotalBias":
                    content = string.Format("{0}\r\n\r\n盒子推荐说明：\r\n{1}", dataItem.TotalSdesc, dataItem.TotalBsdesc);

                    break;
                default:
                    content = string.Empty;

                    break;
            }

            // Columns not named here leave e.Value unset, so their cells show nothing.
            switch (dgv.Columns[e.ColumnIndex].Name)
            {
                case "SiteNum":
                    e.Value = dataItem.SiteNum;

                    break;
                case "LinkSite":
                    e.Value = dataItem.SiteWeight;

                    break;
                case "LinkPage":
                    e.Value = dataItem.PageWeight;

                    break;
                case "TotalBias":
                    e.Value = dataItem.TotalBias;

                    break;
                case "V3Wt":
                    e.Value = dataItem.V3Wt;

                    break;
                case "TitleExact":
                    e.Value = dataItem.TitleExact1;

                    break;
                case "AreaSign":
                    e.Value = dataItem.AreaSign;

                    break;
                case "Url404":
                    e.Value = dataItem.Url404;

                    break;
                case "HighYrStay":
                    e.Value = dataItem.HighYrStay;

                    break;
                case "HighSitePage":
                    e.Value = dataItem.HighSitePage;

                    break;
                case "HighSpam":
                    e.Value = dataItem.HighSpam;

                    break;
                default:
                    break;
            }

            // The tooltip is written onto aXcwo0w98g's cell at the same row and column, so it is
            // set whenever that cell's value is requested.
            if (content.Length > 0)
            {
                DataGridViewCell oneCell = aXcwo0w98g.Rows[e.RowIndex].Cells[e.ColumnIndex];
                oneCell.ToolTipText = content;
            }
        }
    }
}
