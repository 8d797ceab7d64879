/*
 * Colours and handles clicks in the site grid of the MySite control. Cell formatting looks up each
 * row's site item and colours its link and text cells from the item's auth flags. A click on the
 * last column opens an edit dialog on the left half of the cell, or confirms and deletes on the
 * right half. Grid rows index straight into mySiteList.SiteList, so the rows and list entries must
 * stay in the same order, and IsInvalidRow guards every lookup. Deletion hands a SiteDeletion
 * context to AsyncMethodInvokeHelper, which pairs a delete step with a result step.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;

using WinCommon.CommonControl.DataGridView;
using WinCommon;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 我的站点
    /// </summary>
    public partial class MySite : UserControl, IMainFunction
    {
        #region 列表显示的方法
        /// <summary>
        /// 显示行数据格式，主要是链接的颜色
        /// </summary>
        /// <param name="rowIndex">显示的行</param>
        /// <param name="columnIndex">显示的列</param>
        /// <param name="isAuth">是否已验证</param>
        /// <param name="isUse">是否显示为需验证的颜色</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLinkCellColor(int rowIndex, int columnIndex, bool isAuth, bool isUse)
        {
            // The cast yields null for cells that are not link cells; only the link-column branch
            // uses cell, and the text branch goes through the indexer instead.
            DataGridViewLinkCell cell = this.dataGridView1[columnIndex, rowIndex] as DataGridViewLinkCell;
            try
            {
                // The column's Tag, not its name or position, chooses the colouring, so a column
                // whose tag matches none of these cases keeps its default colours.
                string columnKey = (string)this.dataGridView1.Columns[columnIndex].Tag;

                switch (columnKey)
                {
                    //用链接类型
                    case "Column01":
                    case "Column02":
                    case "Column03":
                    case "Column04":
                    case "Column05":
                    case "Column06":
                    case "Column07":
                    case "Column08":
                    case "Column09":
                    case "Column10":
                        // The current row of a selection is painted white in all three link states
                        // so its links stay readable on the selection background; CurrentRow is
                        // read only when a row is selected.
                        if (this.dataGridView1.SelectedRows.Count != 0 && this.dataGridView1.CurrentRow.Index == rowIndex)
                        {
                            Color selectedColor = Color.White;
                            cell.LinkColor = selectedColor;
                            cell.VisitedLinkColor = selectedColor;
                            cell.ActiveLinkColor = selectedColor;
                        }
                        else
                        {
                            // isUse takes precedence over isAuth: with MustSiteAuth true the cell
                            // gets MustAuthSiteColor even if AuthStatus is true, and only when
                            // isUse is false does AuthStatus choose LinkColor or DisableSiteColor.
                            Color color = isUse ? DataGridViewColor.MustAuthSiteColor : (isAuth ? DataGridViewColor.LinkColor : DataGridViewColor.DisableSiteColor);
                            cell.LinkColor = color;
                            cell.VisitedLinkColor = color;
                            cell.ActiveLinkColor = color;
                        }
                        break;

                    //用文本类型
                    case "Column11":
                    case "Column12":
                    case "Column13":
                    case "Column14":
                    case "Column15":
                        // Text cells have no link colours, so the same precedence is applied to
                        // the style's fore colour.
                        this.dataGridView1[columnIndex, rowIndex].Style.ForeColor = isUse ? DataGridViewColor.MustAuthSiteColor : (isAuth ? DataGridViewColor.LinkColor : DataGridViewColor.DisableSiteColor);
                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 列表单元格点击事件，点击操作列的左半边编辑站点，右半边删除站点
        /// </summary>
        /// <param name="sender">触发的对象</param>
        /// <param name="e">点击的单元格</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SiteGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (IsInvalidRow(e.RowIndex))
            {
                return;
            }

            // Only the last column acts as the action column; clicks anywhere else do nothing.
            if (e.ColumnIndex != this.dataGridView1.ColumnCount - 1)
            {
                return;
            }

            Rectangle rectangle = this.dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            LinkMySiteItem linkMySiteItem = mySiteList.SiteList[e.RowIndex];

            // A row that is already being removed ignores clicks, so the same site cannot be
            // edited or deleted again while its deletion is running.
            if (linkMySiteItem.IsRemoving)
            {
                return;
            }

            // e.X is measured from the cell's left edge, so halving the width splits the cell:
            // with a width of 80, X from 0 to 40 edits and 41 onward deletes.
            if (e.X <= rectangle.Width / 2)
            {
                MySiteAdd add = new MySiteAdd();
                add.SiteUrl = linkMySiteItem.SiteUrl;
                add.IsSitePage = IsCompactTabSelected;
                add.ShowDialog();

                // The list is refetched only when the dialog reports an update.
                if (add.IsUpdate)
                {
                    LoadData(false);
                }
                return;
            }

            string message;
            // The selected tab chooses which confirmation message key is shown.
            if (IsCompactTabSelected)
            {
                message = "DeleteExchangeSiteConfirm";
            }
            else
            {
                message = "DeleteSiteConfirm";
            }

            // Any answer other than No goes ahead with the deletion.
            if (MessageExUtil.ShowYesNoAndTips(message) != DialogResult.No)
            {
                DeleteSite(linkMySiteItem);
            }
        }

        /// <summary>
        /// 检查行列表是否无效
        /// </summary>
        /// <param name="rowIndex">当前行</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsInvalidRow(int rowIndex)
        {
            // The checks run in order, so each later check can rely on the earlier ones; a null
            // list, an empty list and a negative index (the header row reports -1) all count as
            // invalid.
            if (mySiteList == null)
            {
                return true;
            }

            if (mySiteList.SiteList == null)
            {
                return true;
            }

            if (mySiteList.SiteList.Count == 0)
            {
                return true;
            }

            if (rowIndex < 0)
            {
                return true;
            }

            // This is the upper bound: with 3 sites, rows 0 to 2 are valid and row 3 is not.
            return rowIndex >= mySiteList.SiteList.Count;
        }

        /// <summary>
        /// 删除我的站点
        /// </summary>
        /// <param name="linkMySiteItem">Api接口返回的对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteSite(LinkMySiteItem linkMySiteItem)
        {
            // The context carries everything the background step needs; errMsg and delSucc start
            // cleared, so the result step reads only what this deletion sets.
            SiteDeletion context = new SiteDeletion();
            context.owner = this;
            context.linkMySiteItem = linkMySiteItem;
            context.errMsg = string.Empty;
            context.delSucc = false;

            // The first invoker runs the deletion and the second shows its result, with this
            // control passed as the owner; BeginInvoke returns without waiting for either step.
            new AsyncMethodInvokeHelper(new MethodInvoker(context.DeleteSite), new MethodInvoker(context.ShowDeleteResult), this).BeginInvoke();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 释放资源
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReleaseResources()
        {
            // An exception from either step is swallowed, so releasing resources always returns
            // normally.
            try
            {
                this.seoController.Stop();
                if (this.searchThread != null)
                {
                    this.searchThread.Abort();
                }
            }
            catch (System.Exception) { }
        }
        #endregion

        #region 列表事件
        /// <summary>
        /// 列表单元格格式化事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SiteGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting also fires for the header and for rows beyond the list, and the guard
            // filters both out.
            if (IsInvalidRow(e.RowIndex))
                return;

            LinkMySiteItem linkMySiteItem = mySiteList.SiteList[e.RowIndex];
            // AuthStatus feeds isAuth and MustSiteAuth feeds isUse.
            SetLinkCellColor(e.RowIndex, e.ColumnIndex, linkMySiteItem.AuthStatus, linkMySiteItem.MustSiteAuth);
        }

        /// <summary>
        /// 右键菜单打开的事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommonMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool enable = this.dataGridView1.SelectedRows.Count > 0;

            foreach (ToolStripItem c in this.commonMenu1.Items)
            {
                if (this.dataGridView1.Rows.Count > 0)
                {
                    // While rows exist, every item is enabled except the one with this name, which
                    // also needs a selected row; with no rows, every item is disabled.
                    c.Enabled = enable || c.Name != "KZwrwBqMjQS9yPAxJZ5";
                }
                else
                {
                    c.Enabled = false;
                }
            }
        }
        #endregion
    }
}
