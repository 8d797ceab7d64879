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
using WinCommon.Common;
using WinCommon.Entity;
using WinCommon.FormHelper;
using WinCommon.LogProvider;
using Lorvarix.Core.Utility;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Common;
#endregion

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {

        #region 列表类别与菜单标识
        //交换申请列表
        private const string ListTypeApplying = "ListTypeApplying";
        //拒绝邀请列表
        private const string ListTypeRejectInvite = "ListTypeRejectInvite";
        //互粉列表
        private const string ListTypeAgreed = "ListTypeAgreed";
        //申请列表：拒绝邀请列表
        private const string ListTypeApplyRejected = "ListTypeApplyRejected";
        //我的屏蔽友链列表
        private const string ListTypeBlist = "ListTypeBlist";
        //操作列标识
        private const string ColumnTagAction = "ColumnTagAction";
        //同意交换确认提示
        private const string AgreeConfirmMessage = "确定要执行此操作吗？";
        //菜单项名称
        private const string MenuItemKeyForAgreeList = "MenuItemKeyForAgreeList";
        /// <summary>
        /// Used as keys into the menu's Items collection, so they must match the names of the
        /// designer's menu items.
        /// </summary>
        private const string MenuItemKeyForOfflineBlist = "MenuItemKeyForOfflineBlist";
        private const string MenuItemKeyByStatus = "MenuItemKeyByStatus";
        private const string MenuItemKeyForOnlineBlist = "MenuItemKeyForOnlineBlist";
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

        #region 交换申请
        /// <summary>
        /// Copies the site id, link ids, URL and read flag from the row into an action request,
        /// with isuserreal set to -5. It also sets the user name from the offline settings.
        /// </summary>
        private void AgreeLinkExchange(Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkMyExchangeItem e)
        {
            string errMsg = string.Empty;
            bool apiPostSuc = false;
            LinkExchangeActionRequestInfo exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();
            exchangeActionRequestInfo.SwapSiteId = e.SiteID;
            exchangeActionRequestInfo.LinkID = e.LinkID;
            exchangeActionRequestInfo.checkIfReload = false;
            exchangeActionRequestInfo.UserName = SettingHelper.Instance().OfflineUserName;
            exchangeActionRequestInfo.LinkMyID = e.LinkMyID;
            exchangeActionRequestInfo.SwapSiteUrl = e.SiteUrl;
            exchangeActionRequestInfo.postDateReadFlag = e.PostDateReadFlag;
            exchangeActionRequestInfo.isuserreal = -5;
            // The page-turner and filter state is set with false before the async helper starts.
            SetPageTurnerFilterState(false);

            //界面反馈
            new AsyncMethodInvokeHelper(() =>
            {
                _toolStripStatusLabel.Text = errMsg;
            }, () =>
            {
                // After re-posting the page data, the current-item handler runs with null
                // arguments so that dependent UI follows the refreshed list.
                ExecutePageControlPostData();
                OnBindingSource_CurrentChanged(null, null);
            }, this);


        }
        #endregion 

        #region 拒绝邀请
        /// <summary>
        /// Builds the same kind of request as the agree path, from separate arguments and with
        /// isuserreal set to -3. Its second delegate only re-posts the page data and does not call
        /// the current-item handler.
        /// </summary>
        private void RejectInviate_HandlerLink(int swapSiteId, string linkID, string siteName, string siteUrl, string linkMyID, string postDateReadFlag)
        {
            bool apiPostSuc = false;
            string errMsg = string.Empty;
            LinkExchangeActionRequestInfo exchangeactreq = new LinkExchangeActionRequestInfo();
            exchangeactreq.SwapSiteId = swapSiteId;
            exchangeactreq.LinkID = linkID;
            exchangeactreq.checkIfReload = false;
            exchangeactreq.UserName = SettingHelper.Instance().OfflineUserName;
            exchangeactreq.isuserreal = -3;
            exchangeactreq.postDateReadFlag = postDateReadFlag;
            exchangeactreq.LinkMyID = linkMyID;
            exchangeactreq.SwapSiteUrl = siteUrl;
            SetPageTurnerFilterState(false);

            new AsyncMethodInvokeHelper(() =>
            {
                _toolStripStatusLabel.Text = errMsg;
            }, () =>
            {
                ExecutePageControlPostData();
            }, this);
        }
        #endregion 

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
                outOfRange = nCg4ywbZ64 == null || nCg4ywbZ64.LinkList == null || nCg4ywbZ64.LinkList.Count <= rowIndex;
            }
            else if (listType == ListTypeRejectInvite)
            {
                outOfRange = ev34VbAHu6 == null || ev34VbAHu6.LinkList == null || ev34VbAHu6.LinkList.Count <= rowIndex;
            }
            else if (listType == ListTypeAgreed)
            {
                outOfRange = hym4nvjau6 == null || hym4nvjau6.LinkList == null || hym4nvjau6.LinkList.Count <= rowIndex;
            }
            else if (listType == ListTypeApplyRejected)
            {
                outOfRange = xrl4tcslfa == null || xrl4tcslfa.LinkList == null || xrl4tcslfa.LinkList.Count <= rowIndex;
            }
            else if (listType == ListTypeBlist)
            {
                outOfRange = oSP46xMYba == null || oSP46xMYba.SiteList == null || oSP46xMYba.SiteList.Count <= rowIndex;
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
            string listType = GetActiveListType();
            if (IsRowIndexOutOfRange(listType, e.RowIndex))
                return;
            if (listType != ListTypeRejectInvite)
                return;
            // The grid row index is used directly as the index into the list, so the grid order
            // must match the list order.
            LinkApplyingSiteItem httpModel2 = ev34VbAHu6.LinkList[e.RowIndex];
            //判断点击列是否是操作列
            string columnTag = (string)yPw4KZOiIa.Columns[e.ColumnIndex].Tag;
            // The column's Tag is cast to string, and only the column tagged as the action column
            // goes on.
            if (columnTag != ColumnTagAction)
                return;
            Rectangle rect = yPw4KZOiIa.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // The click's X is measured within the cell. With a width of 120, X=60 picks the
            // keyword branch and X=59 picks the confirmation branch.
            if (e.X >= rect.Width / 2)
            {
                AgreeLinkExchange_SelectKeyWord ff = new AgreeLinkExchange_SelectKeyWord();
                ff.SetWebSiteUrlText(httpModel2.SiteUrl);
                ff.ShowDialog();
                // If the dialog is closed with a blank keyword, nothing is changed or sent.
                if (String.IsNullOrWhiteSpace(ff.SelectedKeyword))
                    return;
                httpModel2.Keyword = ff.SelectedKeyword;
                AgreeApplyWithKeyword(httpModel2);
            }
            else
            {
                // If the message box returns No, the agree call is skipped.
                if (MessageBox.Show(AgreeConfirmMessage) == DialogResult.No)
                    return;
                AgreeApply(httpModel2, false);
            }
        }
        #endregion

        #region 设置分页栏于筛选框交互状态
        private void SetPageTurnerFilterState(bool flag)
        {
            // Forwards the flag, together with the field Y1rGie0qxJ, to K9AVQOBNAdQpONXxDVS.
            K9AVQOBNAdQpONXxDVS(Y1rGie0qxJ, flag);
        }
        #endregion

        #region 菜单项显示前的事件
        /// <summary>
        /// Recomputes the visibility of every context-menu item each time the menu opens.
        /// </summary>
        private void OnContextMenuStrip_Openning(object sender, CancelEventArgs e)
        {
            //是否有选中的数据行
            bool hasSelectedRow = yPw4KZOiIa.SelectedRows.Count > 0;
            // Each item starts out visible only when a row is selected. If the grid has any rows,
            // items with one of the three tags are shown anyway; if it is empty, only the
            // always-visible tag is shown.
            for (int itemIndex = 0; itemIndex < LR74FBSJEt.Items.Count; itemIndex++)
            {
                ToolStripItem item = LR74FBSJEt.Items[itemIndex];
                item.Visible = hasSelectedRow;
                string itemTag = (string)item.Tag;
                if (yPw4KZOiIa.Rows.Count > 0)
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
            string listType = GetActiveListType();
            // Only the first selected row decides the list-specific items.
            int rowIndex = yPw4KZOiIa.SelectedRows[0].Index;
            if (IsRowIndexOutOfRange(listType, rowIndex))
                return;
            if (listType == ListTypeAgreed || listType == ListTypeApplyRejected)//互粉列表、申请列表
            {
                LR74FBSJEt.Items[MenuItemKeyForAgreeList].Visible = true;
            }
            else if (listType == ListTypeBlist)//黑名单屏蔽列表
            {
                LinkMyExchangeItem blistItem = oSP46xMYba.SiteList[rowIndex];
                // A blocked item whose IsUserReal is not -2 shows the online item and hides the
                // offline one. The status item is shown only when Status differs from the name of
                // LinkSiteCheckStatusEnum.Normal. Items with -2 show the offline and status items
                // and hide the online one.
                if (blistItem.IsUserReal != -2)
                {
                    LR74FBSJEt.Items[MenuItemKeyForOfflineBlist].Visible = false;
                    LR74FBSJEt.Items[MenuItemKeyByStatus].Visible = !(blistItem.Status == LinkSiteCheckStatusEnum.Normal.ToString());
                    LR74FBSJEt.Items[MenuItemKeyForOnlineBlist].Visible = true;
                }
                else
                {
                    LR74FBSJEt.Items[MenuItemKeyForOfflineBlist].Visible = true;
                    LR74FBSJEt.Items[MenuItemKeyByStatus].Visible = true;
                    LR74FBSJEt.Items[MenuItemKeyForOnlineBlist].Visible = false;
                }
            }
        }
        #endregion
        #endregion
    }
}
