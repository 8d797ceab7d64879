/*
 * Handles the panel's user events. A right-click menu acts on the selected site, and search,
 * filter, option, page and column clicks all lead to GetDataAndShowinfoGrid, which reloads the
 * grid. The menu handler finds its site in nRawpwv8kW.SiteList at the grid's current row index, so
 * grid rows and list entries must share one order. A column click first records the chosen sort in
 * YEGw39j4J9 and then reloads.
 */
using System;
using System.Windows.Forms;
using WinCommon;
using WinCommon.CommonControl.SaveSkin;
using Lorvarix.Utility;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data;
using Lorvarix.Data.Enums.LinkExchange;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Biz;
using Lorvarix.Resource.Shell;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Enums;
using System.Runtime.CompilerServices;
using WinControlEx;
using Lorvarix.Data.Enums.Commons;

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
            if (nRawpwv8kW == null || nRawpwv8kW.SiteList.Count == 0)
                return;
            // The current row's index is used directly as the position in SiteList, with no
            // mapping between grid rows and list entries.
            i = aXcwo0w98g.CurrentRow.Index;
            linkObj = nRawpwv8kW.SiteList[i];
            // Dispatch goes by the clicked item's Name, and an item matching none of these cases
            // does nothing. Visit and blacklist take the ExchangeId, while the lookup and history
            // items take the URL.
            switch (e.ClickedItem.Name)
            {
                case "toolStripItem_visitSite_linkExchange":
                    {
                        VisitLink(linkObj.ExchangeId);
                        break;
                    }
                case "toolStripItem_captureInBaikeSite_linkExchange":
                    {
                        ViewInCaptureInBaike(linkObj.URL);
                        break;
                    }
                case "toolStripItem_viewSiteHistoryRecord_linkExchange":
                    {
                        ViewSiteHistoryRecordItem(linkObj.URL);
                        break;
                    }
                case "toolStripItem_collectIntoBlacklist_linkExchange":
                    {
                        this.CollectSitesIntoBlacklist(linkObj.ExchangeId);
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
            GetDataAndShowinfoGrid();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Filter_Changed(object sender, EventArgs e)
        {
            GetDataAndShowinfoGrid();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Option_Changed(object sender, EventArgs e)
        {
            GetDataAndShowinfoGrid();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Pager_PageChanged(EventPagingArg e)
        {
            GetDataAndShowinfoGrid();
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
            // Clicks that IsLegalGridCellRange rejects for SiteList are ignored.
            if (WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(nRawpwv8kW.SiteList, dgvSearchResult, e, true) == false)
                return;
            // Only columns set to Programmatic sorting go further, and they are sorted here by
            // recording the column and reloading.
            if (dgvSearchResult.Columns[e.ColumnIndex].SortMode != DataGridViewColumnSortMode.Programmatic)
            {
                return;
            }
            colName = (string)dgvSearchResult.Columns[e.ColumnIndex].Name;
            // These four names are ignore columns, so clicking one clears the sort instead of
            // choosing a direction.
            isClickIgnoreColumn = colName == "ColumnNo" ||
                colName == "ColumnInDAtA" ||
                colName == "ColumnNoInOut" ||
                colName == "ColumnOpen";
            WinCommon.CommonControl.DataGridView.Common.ChangeSortDirection(dgvSearchResult, e, isClickIgnoreColumn, ref isAsc);
            // The sort holder is created on the first sort click and reused after that.
            if (YEGw39j4J9 == null)
                YEGw39j4J9 = new GridSortColumn();
            // For example, a click on a normal column that returns isAsc true stores Ascending
            // with that column's Name. A click on ColumnOpen stores None with an empty column.
            YEGw39j4J9.SortOrder = isClickIgnoreColumn ? SortOrder.None : isAsc ? SortOrder.Ascending : SortOrder.Descending;
            YEGw39j4J9.Column = isClickIgnoreColumn ? "" : dgvSearchResult.Columns[e.ColumnIndex].Name;
            // The sort is stored before the reload, so any read of it during the reload sees the
            // new column and direction.
            GetDataAndShowinfoGrid();
        }
        #endregion
    }

}
