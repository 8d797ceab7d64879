/*
 * Recolours the link cells of the partner-site grid whenever a row is formatted, walking every
 * column named in g4Wkmiowil. The colour depends on whether the row is current and, for the
 * precision column, on that row's site in DFckosOGR4.SiteList.
 */
using System.Windows.Forms;
using System.Drawing;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.FormCache;
using Lorvarix.Data.ServiceAgent.LinkExchange;
using Lorvarix.Data.ServiceAgent.LinkExchange.Caching;
using Lorvarix.LinkExchange.BLL;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls.Common;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.Utility.MsgInform;
using Lorvarix.LinkExchange.Controls;
namespace Lorvarix.LinkExchange.UserControls
{
    ///<summary>
    /// 专题馆
    ///</summary>
    public partial class SubjectHall : UserControl, IMainFunction
    {
        #region 辅助

            /// <summary>
            /// 单元格格式化
            /// </summary>
            private void SubjectHallGrid_CellFormatting(object sender,DataGridViewCellFormattingEventArgs e)
            {
                var dgv = sender as DataGridViewEx;
                // Without DFckosOGR4 there is no SiteList to read, so cells keep their existing
                // colours.
                if (DFckosOGR4 == null) { return; }
                // Stops before any indexing by e.RowIndex when the check rejects this cell against
                // SiteList and the grid.
                if(!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(DFckosOGR4.SiteList,(DataGridView)dgv,e))
                {
                    return;
                }

                foreach (string tempColumnName in g4Wkmiowil)
                {
                    // The cast requires every column named in g4Wkmiowil to hold link cells.
                    var dgvlc = (DataGridViewLinkCell)dgv[tempColumnName,e.RowIndex];
                    // The current-row test comes first, so a restricted precision cell in the
                    // selected row shows white, not grey.
                    if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex == e.RowIndex)
                    {
                        dgvlc.LinkColor = Color.White;
                    }
                    // 精准
                    else if (LinkExchangeCenterResponseTableColumnNames.PRECISIONCOUNT == tempColumnName
                        && DFckosOGR4.SiteList[e.RowIndex].IsPreciseLimited)
                    {
                        dgvlc.LinkColor = DataGridViewColor.ReadOnlyCell;
                    }
                    else
                    {
                        // LinkColor stays on the cell, so this reset is what clears white or grey
                        // once the row's state changes.
                        dgvlc.LinkColor = DataGridViewColor.LinkColor;
                    }
                }
            }
        #endregion
    }
}
