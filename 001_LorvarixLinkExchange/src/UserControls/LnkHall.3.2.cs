/*
 * Routes the control's refresh, paging and column-header sort events to RefreshGrid, so each one
 * reloads the grid. The sort handler first stores the chosen field and direction in KFun7c5Qk7,
 * then calls RefreshGrid.
 */
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using WinCommon.CommonControl.DataGridView;
using WinControlEx;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.UserControls
{
    [ToolboxItem(false)]
    public partial class LnkHall : UserControl, IMainFunction
    {
        /// <summary>
        /// 刷新列表
        /// </summary>
        private void HandleRefresh(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void HandleRefreshList(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// 刷新链接中心
        /// </summary>
        private void HandleRefreshLnkCenter(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// 分页事件
        /// </summary>
        private void HandlePaging(EventPagingArg e)
        {
            // The paging argument e is not read here.
            RefreshGrid();
        }

        /// <summary>
        /// 处理网格标题行中排序事件
        /// </summary>
        private void HandleSortChanged(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewEx sender_dg = sender as DataGridViewEx;
            string fieldName;
            bool isCurColSortConn;
            bool isAsc = false;

            // 只响应左键
            if (e.Button != MouseButtons.Left) return;

            // 数据是空，什么都不做
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(gJmnh3xMCJ.SiteList, sender_dg, e, true)) return;

            // 只处理内存排序列
            if (sender_dg.Columns[e.ColumnIndex].SortMode != DataGridViewColumnSortMode.Programmatic) return;

            isCurColSortConn = false;
            fieldName = sender_dg.Columns[e.ColumnIndex].DataPropertyName;

            if (fieldName == "" || fieldName == "" || fieldName == "" || fieldName == "")
                isCurColSortConn = true;

            // isAsc starts false and is passed by ref so that ChangeSortDirection can set the
            // direction for the clicked column.
            WinCommon.CommonControl.DataGridView.Common.ChangeSortDirection(sender_dg, e, isCurColSortConn, ref isAsc);

            // Created on the first sort click and reused afterwards, so each later click
            // overwrites the same object.
            if (null == KFun7c5Qk7) KFun7c5Qk7 = new GridSortColumn();

            // When isCurColSortConn is true, the stored sort is cleared: order None and an empty
            // field. Otherwise, for example, isAsc true gives Ascending on the column's
            // DataPropertyName.
            KFun7c5Qk7.SortOrder = (isCurColSortConn ? SortOrder.None : (isAsc ? SortOrder.Ascending : SortOrder.Descending));
            KFun7c5Qk7.SortField = isCurColSortConn ? string.Empty : sender_dg.Columns[e.ColumnIndex].DataPropertyName;
            // Both sort fields are set before this refresh call.
            RefreshGrid();
        }
    }
}
