/*
 * Shows the current user's blacklisted sites one page at a time and lets the user remove an entry.
 * Loading and paging both go through BindList, which fetches a page from LinkSiteApi into the
 * shared linkBlackSiteResponseInfo field. The grid runs in virtual mode, so CellValueNeeded reads
 * each cell from that field by row index. Clicking the operation link asks for confirmation and
 * flags the item with IsDeleting. Add_DelBlackSite then sends the removal request, reports the
 * outcome and rebinds the current page.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.CustomControl.DataGridView;
using Lorvarix.Utility.LinkExchange.Api;
using CCWin;
using SkinResource.SkinControl;
using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 我的黑名单页面
    /// </summary>
    public partial class BlackSiteList : CCSkinMain
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BlackSiteList()
        {
            InitializeComponent();

            SkinHelper.SetSkin(this);
        }

        /// <summary>
        /// 黑名单
        /// </summary>
        private LinkBlackSiteResponseInfo linkBlackSiteResponseInfo = new LinkBlackSiteResponseInfo();

        /// <summary>
        /// Stays false until Load runs, so UcPageControl1_EventPaging sends no request before the
        /// first BindList(true).
        /// </summary>
        private bool isFormLoad;

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BlackSiteList_Load(object sender, EventArgs e)
        {
            // Runs while isFormLoad is still false, so any paging event raised by replacing the
            // size list does not start a second load.
            ucPageControl1.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);

            isFormLoad = true;

            // Passing true resets the pager to page 1 for the first fetch.
            BindList(true);
        }

        /// <summary>
        /// 绑定列表
        /// </summary>
        /// <param name="loadFirstPage">是否加载第一页</param>
        private void BindList(bool loadFirstPage)
        {
            // The first delegate builds the request and calls the service. The second applies the
            // result to the grid and pager. The helper is started with BeginInvoke against this
            // form.
            new AsyncMethodInvokeHelper(() =>
            {
                if (loadFirstPage)
                {
                    // Only the initial load resets the page; paging and the reload after a removal
                    // keep the pager's current page.
                    ucPageControl1.PageCurrent = 1;
                }

                // Zero-based offset of the page's first row, e.g. PageCurrent 3 with PageSize 100
                // gives StartIndex 200.
                var startIndex = (ucPageControl1.PageCurrent - 1) * ucPageControl1.PageSize;

                this.dataGridViewEx1.Loading = true;

                var request = new LinkSiteRequestInfo { PageSize = ucPageControl1.PageSize };
                request.RequestType = "q";
                request.UserID = LoginInfo.CurrentUser.UserID;
                request.StartIndex = startIndex;
                request.SiteUrl = string.Empty;

                // Replaces the shared field that CellValueNeeded and CellContentClick index into;
                // a null result is left for the completion step to skip.
                linkBlackSiteResponseInfo = LinkSiteApi.GetMyBlackSiteList(request);
            }, () =>
            {
                // If the form's handle does not exist when the request returns, the completion
                // step stops without touching any control.
                if (!this.IsHandleCreated)
                {
                    return;
                }

                dataGridViewEx1.Loading = false;

                try
                {
                    if (linkBlackSiteResponseInfo != null && linkBlackSiteResponseInfo.SiteList != null)
                    {
                        // The grid is in virtual mode and SiteList holds only the current page, so
                        // the row count is the page length while the pager takes the service total.
                        dataGridViewEx1.RowCount = linkBlackSiteResponseInfo.SiteList.Count;
                        // The pager receives the service's total count rather than the page
                        // length, so it can offer pages beyond the one loaded.
                        ucPageControl1.NMax = linkBlackSiteResponseInfo.TotalNum;

                        ucPageControl1.Bind(false);

                        ucPageControl1.Invalidate();

                        dataGridViewEx1.ClearSelection();
                    }
                }
                catch (Exception ex)
                {
                    // Binding errors are only logged; the grid keeps its previous row count and
                    // pager state.
                    LogHelper.Warn("绑定黑名单列表异常：" + ex.Message);
                }
            }, this).BeginInvoke();
        }

        /// <summary>
        /// 单元格需要值时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewEx1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows outside the loaded list get no value, for example when RowCount has not yet
            // caught up with a shorter page.
            if (linkBlackSiteResponseInfo == null || linkBlackSiteResponseInfo.SiteList == null || linkBlackSiteResponseInfo.SiteList.Count <= 0
                || linkBlackSiteResponseInfo.SiteList.Count <= e.RowIndex)
            {
                return;
            }

            var model = linkBlackSiteResponseInfo.SiteList[e.RowIndex];

            // Cells are matched by column Name against the BlackSiteListColumnName constants,
            // which must stay equal to the names set in the designer.
            var columnName = dataGridViewEx1.Columns[e.ColumnIndex].Name;

            if (columnName == BlackSiteListColumnName.colSiteName)
            {
                e.Value = model.SiteName;
            }
            else if (columnName == BlackSiteListColumnName.colSiteUrl)
            {
                e.Value = model.SiteUrl;
            }
            else if (columnName == BlackSiteListColumnName.colBlackTime)
            {
                e.Value = model.BlackTime;
            }
            else if (columnName == BlackSiteListColumnName.colOperation)
            {
                // While IsDeleting is set the link shows the blacklist label; otherwise it shows
                // the cancel-blacklisting label.
                e.Value = model.IsDeleting ? Properties.Resources.FormBlackSiteList_Blacklist_Text_拉黑 : Properties.Resources.FormBlackSiteList_Cancel_Blacklisting_Text_取消拉黑;
                return;
            }
        }

        /// <summary>
        /// 分页事件处理
        /// </summary>
        /// <param name="e">分页参数</param>
        private void UcPageControl1_EventPaging(WinControlEx.EventPagingArg e)
        {
            if (isFormLoad)
            {
                BindList(false);
            }
        }

        /// <summary>
        /// 取消拉黑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewEx1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            if (this.linkBlackSiteResponseInfo == null || this.linkBlackSiteResponseInfo.SiteList == null || this.linkBlackSiteResponseInfo.SiteList.Count <= 0
                || this.linkBlackSiteResponseInfo.SiteList.Count <= e.RowIndex)
            {
                return;
            }

            var model = this.linkBlackSiteResponseInfo.SiteList[e.RowIndex];
            var columnName = dataGridViewEx1.Columns[e.ColumnIndex].Name;

            // Only clicks in the operation column act; clicks in any other cell are ignored.
            if (columnName != BlackSiteListColumnName.colOperation)
            {
                return;
            }

            // Answering No leaves the item and the grid unchanged.
            if (MessageExUtil.ShowYesNoAndTips(Properties.Resources.FormBlackSiteList_AreYouSureYouWantTo + model.SiteUrl + " ?") == DialogResult.No)
            {
                return;
            }

            // Marks the item in the shared list so its link text changes until the request
            // finishes and the flag is cleared.
            model.IsDeleting = true;

            //删除黑名单
            this.Add_DelBlackSite(model);
        }

        #region 网络请求

        /// <summary>
        /// 调用添加或删除黑名单网络请求
        /// </summary>
        /// <param name="linkSiteItem">黑名单站点</param>
        private void Add_DelBlackSite(LinkBlackSiteItem linkSiteItem)
        {
            LinkBlackSiteAddRequestInfo blackSiteAddRequestInfo = new LinkBlackSiteAddRequestInfo();
            blackSiteAddRequestInfo.UserID = LoginInfo.CurrentUser.UserID;

            // IsAdd false makes the shared add/remove call a removal.
            blackSiteAddRequestInfo.IsAdd = false;
            blackSiteAddRequestInfo.SiteUrl = linkSiteItem.SiteUrl;
            blackSiteAddRequestInfo.SiteName = linkSiteItem.SiteName;

            // Written by the request delegate and read by the completion delegate, which decides
            // which message to show.
            var apiPostSuc = false;

            new AsyncMethodInvokeHelper(() =>
            {
                apiPostSuc = LinkSiteApi.Add_DelBlackSite(blackSiteAddRequestInfo);
            }, () =>
            {
                if (!this.IsHandleCreated)
                {
                    return;
                }

                if (apiPostSuc)
                {
                    SkinResource.SkinControl.ToastNotificationManager.Show(this, string.Format(Properties.Resources.FormAddBlackSite_SSucRmvBKSt, linkSiteItem.SiteUrl), 1, null);
                }
                else
                {
                    MessageExUtil.ShowTips(string.Format(Properties.Resources.FormAddBlackSite_SRmvBKStF, linkSiteItem.SiteUrl));
                }

                // The flag is cleared whether or not the removal succeeded.
                linkSiteItem.IsDeleting = false;

                // Reloads the current page so a removed site drops out, or a failed one shows its
                // normal label again.
                BindList(false);
            }, this).BeginInvoke();
        }

        #endregion

        /// <summary>
        /// 数据表格列名
        /// </summary>
        public class BlackSiteListColumnName
        {
            /// <summary>
            /// 网站名称列
            /// </summary>
            public const string colSiteName = "colSiteName";
            /// <summary>
            /// 网站地址列
            /// </summary>
            public const string colSiteUrl = "colSiteUrl";
            /// <summary>
            /// 拉黑时间列
            /// </summary>
            public const string colBlackTime = "colBlackTime";
            /// <summary>
            /// 操作列
            /// </summary>
            public const string colOperation = "colOperation";
        }
    }
}
