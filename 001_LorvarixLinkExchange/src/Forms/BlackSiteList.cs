/*
 * Shows the signed-in user's blocked sites in a virtual-mode grid, one page at a time, fetched
 * from the link service. Load fills the pager's size list and starts the first fetch.
 * LoadDataAsync sends the request in the helper's first delegate, which stores the reply in
 * blackSiteListResponseInfo, and sizes the grid and pager in its second. The grid then pulls each
 * cell from that shared field through CellValueNeeded. Clicking the operation cell confirms, marks
 * the item as deleting and calls Delete, which posts the removal, reports the outcome, clears the
 * mark and refetches the current page.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange.Api;
using CCWin;
using System;
using System.Linq;
using System.Windows.Forms;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 我的拉黑站点列表
    /// </summary>
    public partial class BlackSiteList : CCSkinMain
    {
        /// <summary>
        /// 列名称
        /// </summary>
        public class BlackSiteListColumnName
        {
            /// <summary>
            /// 站点名称
            /// </summary>
            public const string colSiteName = "colSiteName";

            /// <summary>
            /// 站点地址
            /// </summary>
            public const string colSiteUrl = "colSiteUrl";

            /// <summary>
            /// 拉黑时间
            /// </summary>
            public const string colBlackTime = "colBlackTime";

            /// <summary>
            /// 操作
            /// </summary>
            public const string colOperation = "colOperation";
        }

        /// <summary>
        /// Holds the last fetched page, which both grid handlers read. It starts as an empty
        /// response rather than null, and each fetch replaces it whole.
        /// </summary>
        private LinkBlackSiteResponseInfo blackSiteListResponseInfo = new LinkBlackSiteResponseInfo();

        /// <summary>
        /// Stays false until Load has set up the pager, so paging events raised before then,
        /// including any from ReSetPageSizeList, start no fetch.
        /// </summary>
        private bool hasLoaded;

        public BlackSiteList()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
        }

        private void BlackSiteList_Load(object sender, EventArgs e)
        {
            this.pageControl.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);
            this.hasLoaded = true;

            LoadDataAsync(true);
        }

        private void LoadDataAsync(bool loadFirstPage)
        {
            new WinCommon.FormHelper.AsyncMethodInvokeHelper(() =>
            {
                int pageIndex;
                // A first load always restarts at page 1. Later reloads keep whatever page the
                // pager shows.
                if (loadFirstPage)
                {
                    this.pageControl.PageCurrent = 1;
                }

                // This is a zero-based row offset, not a page number. For example, page 3 with
                // PageSize 100 gives StartIndex (3 - 1) * 100 = 200.
                pageIndex = (this.pageControl.PageCurrent - 1) * this.pageControl.PageSize;

                this.blackSiteBsGridView.Loading = true;

                LinkSiteRequestInfo linkSiteRequestInfo = new LinkSiteRequestInfo();
                linkSiteRequestInfo.SiteUrl = string.Empty;
                linkSiteRequestInfo.UserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;
                linkSiteRequestInfo.RequestType = "1";
                linkSiteRequestInfo.StartIndex = pageIndex;
                linkSiteRequestInfo.PageSize = this.pageControl.PageSize;

                // The reply replaces the shared field before the grid is resized. The grid can
                // read it from here on.
                this.blackSiteListResponseInfo = LinkSiteApi.GetMyBlackSiteList(linkSiteRequestInfo);
            }, delegate()
            {
                // The form may have closed while the call ran. In that case no control is touched.
                if (!this.IsHandleCreated)
                {
                    return;
                }

                this.blackSiteBsGridView.Loading = false;

                try
                {
                    if (this.blackSiteListResponseInfo != null && this.blackSiteListResponseInfo.SiteList != null)
                    {
                        // In virtual mode, RowCount sets how many rows the grid asks values for:
                        // the rows of the loaded page, while the pager gets the total.
                        this.blackSiteBsGridView.RowCount = this.blackSiteListResponseInfo.SiteList.Count;
                        this.pageControl.NMax = this.blackSiteListResponseInfo.TotalNum; //分页控件根据受权记录总数设置
                        this.pageControl.Bind(false);
                        this.pageControl.Invalidate();
                        this.blackSiteBsGridView.ClearSelection();
                    }
                }
                catch (Exception ex)
                {
                    // A failure while binding is only logged. The grid and pager keep their
                    // earlier state.
                    LogHelper.Warn("加载拉黑站点列表失败：" + ex.Message);
                }
            }, this).BeginInvoke();
        }

        /// <summary>
        /// Supplies each cell on demand. The row comes from SiteList by row index, and the column
        /// is matched by its Name against the BlackSiteListColumnName constants.
        /// </summary>
        private void blackSiteBsGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (this.blackSiteListResponseInfo == null)
            {
                return;
            }

            if (this.blackSiteListResponseInfo.SiteList == null)
            {
                return;
            }

            if (this.blackSiteListResponseInfo.SiteList.Count <= 0)
            {
                return;
            }

            // Rows at or beyond the current page's list get no value.
            if (this.blackSiteListResponseInfo.SiteList.Count <= e.RowIndex)
            {
                return;
            }

            LinkBlackSiteItem linkBlackSiteItem = this.blackSiteListResponseInfo.SiteList[e.RowIndex];

            string columnName = this.blackSiteBsGridView.Columns[e.ColumnIndex].Name;
            if (columnName == BlackSiteListColumnName.colSiteName)
            {
                e.Value = linkBlackSiteItem.SiteName;
            }
            else if (columnName == BlackSiteListColumnName.colSiteUrl)
            {
                e.Value = linkBlackSiteItem.SiteUrl;
            }
            else if (columnName == BlackSiteListColumnName.colBlackTime)
            {
                e.Value = linkBlackSiteItem.BlackTime;
            }
            else if (columnName == BlackSiteListColumnName.colOperation)
            {
                // Shows status text instead of the delete link while a removal for this item is
                // pending.
                e.Value = linkBlackSiteItem.IsDeleting ? "正在删除" : "删除";
            }
        }

        private void pageControl_EventPaging(WinControlEx.EventPagingArg e)
        {
            if (this.hasLoaded)
            {
                // Pager moves keep the chosen page, so false is passed.
                LoadDataAsync(false);
            }
        }

        private void BlackSiteBsGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.blackSiteListResponseInfo == null)
            {
                return;
            }

            if (this.blackSiteListResponseInfo.SiteList == null)
            {
                return;
            }

            if (this.blackSiteListResponseInfo.SiteList.Count <= 0)
            {
                return;
            }

            // Header-row clicks arrive with RowIndex -1. This check rejects them along with rows
            // past the list.
            if (this.blackSiteListResponseInfo.SiteList.Count <= e.RowIndex || e.RowIndex < 0)
            {
                return;
            }

            LinkBlackSiteItem linkBlackSiteItem = this.blackSiteListResponseInfo.SiteList[e.RowIndex];

            string columnName = this.blackSiteBsGridView.Columns[e.ColumnIndex].Name;

            if (columnName == BlackSiteListColumnName.colOperation)
            {
                // Any dialog result other than No counts as consent.
                if (WinCommon.MessageExUtil.ShowYesNoAndTips($"你确认删除{linkBlackSiteItem.SiteUrl}吗？") != DialogResult.No)
                {
                    // Set before the request so the operation cell reads as deleting the next time
                    // it is drawn.
                    linkBlackSiteItem.IsDeleting = true;
                    Delete(linkBlackSiteItem);
                }
            }
        }

        /// <summary>
        /// Builds a removal request from the item. The same add/delete call is used, with IsAdd set
        /// to false to ask for deletion.
        /// </summary>
        private void Delete(LinkBlackSiteItem linkBlackSiteItem)
        {
            LinkBlackSiteAddRequestInfo blackSiteAddRequestInfo = new LinkBlackSiteAddRequestInfo();
            blackSiteAddRequestInfo.SiteUrl = linkBlackSiteItem.SiteUrl;
            blackSiteAddRequestInfo.SiteName = linkBlackSiteItem.SiteName;
            blackSiteAddRequestInfo.UserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;
            blackSiteAddRequestInfo.IsAdd = false;

            // Written by the first delegate and read by the second. It stays false if the call
            // never returns true.
            bool apiPostSuc = false;

            new WinCommon.FormHelper.AsyncMethodInvokeHelper(() =>
            {
                apiPostSuc = LinkSiteApi.Add_DelBlackSite(blackSiteAddRequestInfo);
            }, () => {

                if (this.IsHandleCreated == false)
                {
                    return;
                }

                if (apiPostSuc)
                {
                    string tip = $"删除{linkBlackSiteItem.SiteUrl}成功。";
                    SkinResource.SkinControl.ToastNotificationManager.Show(this, tip, 1, null);
                }
                else
                {
                    WinCommon.MessageExUtil.ShowTips($"删除{linkBlackSiteItem.SiteUrl}失败，请稍后重试。");
                }

                // Cleared whether or not the call succeeded, so the item can be deleted again.
                linkBlackSiteItem.IsDeleting = false;

                // Refetches the current page rather than page 1, so a removed site drops out of
                // the list the user is viewing.
                this.LoadDataAsync(false);
            }, this).BeginInvoke();
        }
    }
}
