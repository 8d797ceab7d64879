/*
 * Handles the panel's user events. A right-click menu acts on the selected site, and search,
 * filter, option, page and column clicks all lead to GetDataAndShowinfoGrid, which reloads the
 * grid. The menu handler finds its site in _linkExchangeCenter.SiteList at the grid's current row index, so
 * grid rows and list entries must share one order. A column click first records the chosen sort in
 * _oldGridSortColumn and then reloads.
 */
using System;
using System.Windows.Forms;
using WinCommon;
using Lorvarix.Utility;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange;
using System.Runtime.CompilerServices;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkHall : UserControl, IMainFunction
    {
        #region Event
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int i;
            LinkExchangeCenterItem linkObj;
            // Nothing happens when no list is loaded or the list is empty, so the indexing below
            // only runs when there is at least one entry.
            if (_linkExchangeCenter == null || _linkExchangeCenter.SiteList.Count == 0)
                return;
            // The current row's index is used directly as the position in SiteList, with no
            // mapping between grid rows and list entries.
            i = dgMain.CurrentRow.Index;
            linkObj = _linkExchangeCenter.SiteList[i];
            // Dispatch goes by the clicked item's Name, and an item matching none of these cases
            // does nothing. Visit and blacklist take the ExchangeId, while the lookup and history
            // items take the URL.
            switch (e.ClickedItem.Name)
            {
                case "applyLinkHallMenuItem":
                    {
                        CommonMenuItemMethod.OpenSite(linkObj.Url);
                        break;
                    }
                case "moveToAuditHallMenuItem":
                    {
                        CommonMenuItemMethod.BaiduSnapshot(linkObj.Url);
                        break;
                    }
                case "excludeCurrentLineMenuItem":
                    {
                        CommonMenuItemMethod.LorvarixSEOCheck(linkObj.Url);
                        break;
                    }
                case "editFilterItemMenuItem":
                    {
                        CommonMenuItemMethod.AddToBlacklist(linkObj.Url, linkObj.SiteName, this, QueryLinkList);
                        break;
                    }

            }
        }
        /// <summary>
        /// The search, filter, option and page handlers below all just reload the grid, and none of
        /// them passes on its event data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Search_Click(object sender, EventArgs e)
        {
            QueryLinkList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Filter_Changed(object sender, EventArgs e)
        {
            QueryLinkList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Option_Changed(object sender, EventArgs e)
        {
            QueryLinkList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Pager_PageChanged(EventPagingArg e)
        {
            QueryLinkList(true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewEx dgvSearchResult;
            // isAsc starts false and only changes through the ref argument of ChangeSortDirection.
            bool isAsc = false, isClickIgnoreColumn;
            string colName;
            dgvSearchResult = sender as DataGridViewEx;
            // Only left clicks can sort, and other buttons return without a reload.
            if (e.Button != MouseButtons.Left)
                return;
            // Clicks that IsLegalGridCellRange rejects for SiteList, or that come before the first reply, are ignored.
            if (WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(_linkExchangeCenter?.SiteList, dgvSearchResult, e, true) == false)
                return;
            // Only columns set to Programmatic sorting go further, and they are sorted here by
            // recording the column and reloading.
            if (dgvSearchResult.Columns[e.ColumnIndex].SortMode != DataGridViewColumnSortMode.Programmatic)
            {
                return;
            }
            colName = dgvSearchResult.Columns[e.ColumnIndex].Name;
            // These four names are ignore columns, so clicking one clears the sort instead of
            // choosing a direction.
            isClickIgnoreColumn = colName == "ColumnNo" ||
                colName == "ColumnInDAtA" ||
                colName == "ColumnNoInOut" ||
                colName == "ColumnOpen";
            WinCommon.CommonControl.DataGridView.Common.ChangeSortDirection(dgvSearchResult, e, isClickIgnoreColumn, ref isAsc);
            // The sort holder is created on the first sort click and reused after that.
            if (_oldGridSortColumn == null)
                _oldGridSortColumn = new GridSortColumn();
            // For example, a click on a normal column that returns isAsc true stores Ascending
            // with that column's Name. A click on ColumnOpen stores None with an empty column.
            _oldGridSortColumn.SortOrder = isClickIgnoreColumn ? SortOrder.None : isAsc ? SortOrder.Ascending : SortOrder.Descending;
            _oldGridSortColumn.ColumnName = isClickIgnoreColumn ? "" : dgvSearchResult.Columns[e.ColumnIndex].Name;
            // The sort is stored before the reload, so any read of it during the reload sees the
            // new column and direction.
            QueryLinkList();
        }
        #endregion
    }

}
