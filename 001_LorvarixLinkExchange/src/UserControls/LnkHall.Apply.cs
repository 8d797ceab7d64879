/*
 * Drives the link-exchange hall grid. A mouse-down records whether the left button was pressed,
 * and a cell click uses that flag to act on the clicked column's Tag: sync a URL, change the
 * filter, open a single application dialog, or toggle a row's IsRow mark. The header checkbox sets
 * IsRow on every item of _linkExchangeCenter.SiteList. The batch command turns the marked items into
 * requests for a BatchApply dialog. _mySiteUrlList, indexed by comboBox6.SelectedIndex, supplies the
 * own-site URL that both apply paths pass on, and both Enter in the search box and a closed batch
 * dialog call RefreshList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Lorvarix.Utility;
using WinCommon;
using WinCommon.CommonControl;
using WinCommon.CommonControl.DataGridView;

using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms.Exchange;
using Lorvarix.LinkExchange.Forms;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkHall : UserControl, IMainFunction
    {
        #region 全选

        /// <summary>
        /// 查看当前显示行单击checkbox全选
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvUserSite_CheckBoxHeaderClick(object e, DataGridViewCheckBoxHeaderEventArgs g)
        {
            // Does nothing before any data is loaded; otherwise every item in SiteList, not only
            // some rows, takes the header checkbox's new state.
            if (_linkExchangeCenter != null && _linkExchangeCenter.SiteList.Count > 0)
            {
                foreach (LinkExchangeCenterItem item in _linkExchangeCenter.SiteList)
                {
                    item.IsRow = g.CheckedState;
                }
            }
        }
        #endregion

        #region 鼠标按下，记录是否为左键
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvUserSite_CellMouseDown(object e, DataGridViewCellMouseEventArgs g)
        {
            // Only a left press sets _isLeftButton to true. dgvUserSite_CellClick reads this flag, so
            // right-clicks trigger no column action.
            if (g.Button != MouseButtons.Left)
            {
                _isLeftButton = false;
            }
            else
            {
                _isLeftButton = true;
            }
        }
        #endregion

        #region 批量申请外链

        /// <summary>
        /// 批量申请外链事件   
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdBatchApply_Click(object e, EventArgs g)
        {
            // A single entry with an empty WebUrl means the user has no own site. Answering Yes
            // switches the main form to the profile tab and ends the batch, while answering No
            // falls through to the checks below.
            if (_mySiteUrlList.Count == 1 && _mySiteUrlList[0].SiteUrl.Length == 0 && MessageBox.Show("至少需要一个加入的网站", Lorvarix.LinkExchange.Properties.Resources.Str_Application_Name, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ChangeMainFormTabEventArgs arg = new ChangeMainFormTabEventArgs();
                arg.TabName = ConstKey.FUNCTION_TAB_MYSITE;
                OnChangeMainFormTab(arg);
                return;
            }

            // The own site selected in comboBox6 becomes the URL the batch dialog uses; if that
            // URL is empty, a message is shown and the method stops.
            string url = _mySiteUrlList[comboBox6.SelectedIndex].SiteUrl;
            if (url.Length == 0)
            {
                MessageExUtil.ShowTips("");
                return;
            }

            // Only items marked IsRow, by the header checkbox or a row click, are sent; if none
            // are marked, a message is shown and the method stops.
            List<LinkExchangeCenterItem> itemList = _linkExchangeCenter.SiteList.FindAll(x => x.IsRow);
            if (itemList.Count < 1)
            {
                MessageExUtil.ShowTips("");
                return;
            }
            BatchApply form = new BatchApply();

            List<LinkApplySiteRequestInfo> siteList = new List<LinkApplySiteRequestInfo>();
            foreach (LinkExchangeCenterItem item in itemList)
            {
                LinkApplySiteRequestInfo request = new LinkApplySiteRequestInfo();
                request.ApplyUserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;
                request.SiteUrl = item.Url;
                request.UserID = item.UserID;
                request.VipType = Lorvarix.Data.Model.LoginInfo.CurrentUser.VipType;
                // SiteDesc joins the site name, IP, Baidu rank, Baidu index, keywords and link
                // count in this fixed order, interleaved with literal pieces.
                request.Details = string.Concat(new object[] { "", item.SiteName, "", item.Ip, "", item.BaiduRank, "", item.BaiduIndex, "", item.Keywords, "", item.LinkCount, "" });
                siteList.Add(request);
            }
            form.requestList = siteList;
            //批量申请窗口选择的网址 
            form.SelectedUrl = url;
            form.ShowDialog();
            bool closed = form.isClose;
            form.Dispose();
            // The list reloads only when the dialog sets isClose; otherwise the current view and
            // row marks stay as they are.
            if (!closed)
                return;

            //刷新数据
            QueryLinkList();
        }

        #endregion

        #region 按下ENTER键刷新列表
        /// <summary>
        /// 定义键盘按下事件
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Search_KeyDown(object e, KeyEventArgs g)
        {
            if (g.KeyCode == Keys.Return)
            {
                // Marking the key handled keeps the control from processing Enter itself before
                // the reload.
                g.Handled = true;
                QueryLinkList();
            }
        }
        #endregion

        #region 单击网站列表单元格

        /// <summary>
        /// 单击网站列表单元格
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvUserSite_CellClick(object e, DataGridViewCellEventArgs g)
        {
            try
            {
                DataGridViewEx dgvObj = e as DataGridViewEx;
                // Returns on header clicks and on indexes outside SiteList, so the grid's row
                // index can address SiteList directly below.
                if (_linkExchangeCenter == null || !WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(_linkExchangeCenter.SiteList, dgvObj, g.ColumnIndex, g.RowIndex)) return;
                LinkExchangeCenterItem item = _linkExchangeCenter.SiteList[g.RowIndex];
                // Column actions run only after a left press recorded by
                // dgvUserSite_CellMouseDown.
                if (_isLeftButton)
                {
                    string columnId = (string)dgvObj.Columns[g.ColumnIndex].Tag;

                    if (columnId == Lorvarix.LinkExchange.Properties.Resources.Ken_Sites_Add)
                    {
                        // Same no-own-site check and redirect as in the batch path.
                        if (_mySiteUrlList.Count == 1 && _mySiteUrlList[0].SiteUrl.Length == 0 && MessageBox.Show("至少需要一个加入的网站", Lorvarix.LinkExchange.Properties.Resources.Str_Application_Name, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ChangeMainFormTabEventArgs arg = new ChangeMainFormTabEventArgs();
                            arg.TabName = ConstKey.FUNCTION_TAB_MYSITE;
                            OnChangeMainFormTab(arg);
                            return;
                        }

                        using (Lorvarix.LinkExchange.Forms.frmApplyForExchange form = new Forms.frmApplyForExchange())
                        {
                            LinkApplySiteRequestInfo request = new LinkApplySiteRequestInfo();
                            request.ApplyUserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;
                            request.SiteUrl = item.Url;
                            request.UserID = item.UserID;
                            request.VipType = Lorvarix.Data.Model.LoginInfo.CurrentUser.VipType;
                            form.RequestInfo = request;

                            // The selection is checked against _mySiteUrlList's bounds; outside them,
                            // the dialog gets String.Empty as its URL.
                            if (_mySiteUrlList != null && _mySiteUrlList.Count > 0 && comboBox6.SelectedIndex >= 0 && comboBox6.SelectedIndex < _mySiteUrlList.Count)
                                form.SelectedUrl = _mySiteUrlList[comboBox6.SelectedIndex].SiteUrl;
                            else
                                form.SelectedUrl = String.Empty;

                            // Shown modally with this control as owner. The using block disposes
                            // the form once it closes, and no reload follows.
                            form.ShowDialog(this);
                        }
                    }
                    else if (columnId == "")
                    {
                        // Flips this item's IsRow mark, the same flag that the header checkbox
                        // sets and batch apply reads.
                        item.IsRow = !item.IsRow;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the column actions is shown as a popup instead of escaping
                // the event handler.
                MessageExUtil.ShowError(String.Format("{0};错误信息:{1}", Lorvarix.LinkExchange.Properties.Resources.Str_UnknownError_UnHandle, ex.Message));
            }
        }

        #endregion

        #region 窗体销毁
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose; the base class then frees the
            // control's own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
