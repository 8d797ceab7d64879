/*
 * Manages the link-exchange list page: it resolves which of five lists is active, checks that a
 * grid row index falls inside that list's data, and reacts to clicks and context-menu opening.
 * Clicking the action column of the reject-invite list splits the cell in two: the right half asks
 * for an anchor keyword before agreeing, and the left half asks for confirmation. Before their
 * async work, the agree and reject helpers build a request from the row and set the
 * page-turner/filter state with false. When the menu opens, visibility is recomputed from the
 * grid's row count, the selection, the active list and, for blocked sites, the item's flags.
 */
#region 引用
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon;
using WinCommon.FormHelper;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Common;
#endregion

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {

        #region 列表类别与菜单标识
        //交换申请列表
        private static readonly string ListTypeApplying = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6292);
        //拒绝邀请列表
        private static readonly string ListTypeRejectInvite = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6286);
        //互粉列表
        private static readonly string ListTypeAgreed = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6298);
        //申请列表：拒绝邀请列表
        private static readonly string ListTypeApplyRejected = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6304);
        //我的屏蔽友链列表
        private static readonly string ListTypeBlist = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(4342);
        //操作列标识
        private const string ColumnTagAction = "ColumnTagAction";
        //同意交换确认提示
        private const string AgreeConfirmMessage = "确定要执行此操作吗？";
        //菜单项名称
        private const string MenuItemKeyForAgreeList = "transformLinkMenuItem";
        /// <summary>
        /// Used as keys into the menu's Items collection, so they must match the names of the
        /// designer's menu items.
        /// </summary>
        private const string MenuItemKeyForOfflineBlist = "selectCheckedRowMenuItem";
        private const string MenuItemKeyByStatus = "selectCurrentPageMenuItem";
        private const string MenuItemKeyForOnlineBlist = "confirmExcludeMenuItem";
        //菜单项标记
        private const string MenuTagNeedRowsPrimary = "MenuTagNeedRowsPrimary";
        /// <summary>
        /// These are compared with each menu item's Tag; an item with another tag is visible only
        /// when a row is selected or its list rule turns it on.
        /// </summary>
        private const string MenuTagNeedRowsSecondary = "MenuTagNeedRowsSecondary";
        private const string MenuTagAlwaysVisible = "MenuTagAlwaysVisible";
        #endregion

        #region 辅助函数

        #region 检查行号是否超出当前列表范围
        /// <summary>
        /// 检查行号是否超出当前列表的数据范围
        /// </summary>
        /// <param name="listType">列表类别</param>
        /// <param name="rowIndex">行号</param>
        private bool IsRowIndexOutOfRange(string listType, int rowIndex)
        {
            bool outOfRange = false;
            // Negative indexes are always out of range, as with the -1 that DataGridView reports
            // for a header row.
            if (rowIndex < 0)
                return true;
            // Each list type is checked against its own backing result. A null result, a null list
            // or a count not above the index all count as out of range; for example, Count 3 with
            // rowIndex 3 is out.
            if (listType == ListTypeApplying)
            {
                outOfRange = applyingSiteResponse == null || applyingSiteResponse.LinkList == null || applyingSiteResponse.LinkList.Count <= rowIndex;
            }
            else if (listType == ListTypeRejectInvite)
            {
                outOfRange = applyingSiteResponse2 == null || applyingSiteResponse2.LinkList == null || applyingSiteResponse2.LinkList.Count <= rowIndex;
            }
            else if (listType == ListTypeAgreed)
            {
                outOfRange = agreeApplyResponse == null || agreeApplyResponse.LinkList == null || agreeApplyResponse.LinkList.Count <= rowIndex;
            }
            else if (listType == ListTypeApplyRejected)
            {
                outOfRange = agreeApplyResponse2 == null || agreeApplyResponse2.LinkList == null || agreeApplyResponse2.LinkList.Count <= rowIndex;
            }
            else if (listType == ListTypeBlist)
            {
                outOfRange = myExchangeResponse == null || myExchangeResponse.SiteList == null || myExchangeResponse.SiteList.Count <= rowIndex;
            }
            // A list type that matches none of the branches returns false.
            return outOfRange;
        }
        #endregion

        #endregion 辅助函数

        #region 业务逻辑

        #region 功能菜单单击
        /// <summary>
        /// Handles cell mouse clicks, but only for the reject-invite list, and only after the index
        /// check has shown that the row exists in that list's data.
        /// </summary>
        private void LinkExchangeActionClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            //获取当前列表类别
            string listType = GetCurrentTabType();
            if (IsRowIndexOutOfRange(listType, e.RowIndex))
                return;
            if (listType != ListTypeRejectInvite)
                return;
            // The grid row index is used directly as the index into the list, so the grid order
            // must match the list order.
            LinkApplyingSiteItem httpModel2 = applyingSiteResponse2.LinkList[e.RowIndex];
            //判断点击列是否是操作列
            string columnTag = (string)dataGridView.Columns[e.ColumnIndex].Tag;
            // The column's Tag is cast to string, and only the column tagged as the action column
            // goes on.
            if (columnTag != ColumnTagAction)
                return;
            Rectangle rect = dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // The click's X is measured within the cell. With a width of 120, X=60 picks the
            // keyword branch and X=59 picks the confirmation branch.
            if (e.X >= rect.Width / 2)
            {
                AgreeLinkExchange_SelectKeyWord ff = new AgreeLinkExchange_SelectKeyWord();
                ff.SiteUrl = httpModel2.SiteUrl;
                ff.ShowDialog();
                // If the dialog is closed with a blank keyword, nothing is changed or sent.
                if (String.IsNullOrWhiteSpace(ff.SelectKeyWord))
                    return;
                httpModel2.KeyWord = ff.SelectKeyWord;
                AgreeApplyWithKeyword(httpModel2);
            }
            else
            {
                // If the message box returns No, the agree call is skipped.
                if (MessageExUtil.ShowYesNoAndTips(AgreeConfirmMessage) == DialogResult.No)
                    return;
                AgreeApply(httpModel2, false);
            }
        }
        #endregion

        #region 设置分页栏于筛选框交互状态
        private void SetPageTurnerFilterState(bool flag)
        {
            // Enables or disables the filter bar with the flag.
            filterBar.Enabled = flag;
        }
        #endregion

        #region 菜单项显示前的事件
        /// <summary>
        /// Recomputes the visibility of every context-menu item each time the menu opens.
        /// </summary>
        private void OnContextMenuStrip_Openning(object sender, CancelEventArgs e)
        {
            //是否有选中的数据行
            bool hasSelectedRow = dataGridView.SelectedRows.Count > 0;
            // Each item starts out visible only when a row is selected. If the grid has any rows,
            // items with one of the three tags are shown anyway; if it is empty, only the
            // always-visible tag is shown.
            for (int itemIndex = 0; itemIndex < commonMenu.Items.Count; itemIndex++)
            {
                ToolStripItem item = commonMenu.Items[itemIndex];
                item.Visible = hasSelectedRow;
                string itemTag = (string)item.Tag;
                if (dataGridView.Rows.Count > 0)
                {
                    if (itemTag == MenuTagNeedRowsPrimary || itemTag == MenuTagAlwaysVisible || itemTag == MenuTagNeedRowsSecondary)
                        item.Visible = true;
                }
                else if (itemTag == MenuTagAlwaysVisible)
                {
                    item.Visible = true;
                }
            }
            // The list-specific rules below need a selected row, so without one the generic
            // visibility above stands.
            if (!hasSelectedRow)
                return;
            //检查当前活动的列表类别及选中行
            string listType = GetCurrentTabType();
            // Only the first selected row decides the list-specific items.
            int rowIndex = dataGridView.SelectedRows[0].Index;
            if (IsRowIndexOutOfRange(listType, rowIndex))
                return;
            if (listType == ListTypeAgreed || listType == ListTypeApplyRejected)//互粉列表、申请列表
            {
                commonMenu.Items[MenuItemKeyForAgreeList].Visible = true;
            }
            else if (listType == ListTypeBlist)//黑名单屏蔽列表
            {
                LinkMyExchangeItem blistItem = myExchangeResponse.SiteList[rowIndex];
                // A blocked item whose IsUserReal is not -2 shows the online item and hides the
                // offline one. The status item is shown only when Status differs from the name of
                // LinkSiteCheckStatusEnum.Normal. Items with -2 show the offline and status items
                // and hide the online one.
                if (blistItem.Status != -2)
                {
                    commonMenu.Items[MenuItemKeyForOfflineBlist].Visible = false;
                    commonMenu.Items[MenuItemKeyByStatus].Visible = !(blistItem.CheckStatus == LinkSiteCheckStatusEnum.SUCCESS);
                    commonMenu.Items[MenuItemKeyForOnlineBlist].Visible = true;
                }
                else
                {
                    commonMenu.Items[MenuItemKeyForOfflineBlist].Visible = true;
                    commonMenu.Items[MenuItemKeyByStatus].Visible = true;
                    commonMenu.Items[MenuItemKeyForOnlineBlist].Visible = false;
                }
            }
        }
        #endregion
        #endregion
    }
}
