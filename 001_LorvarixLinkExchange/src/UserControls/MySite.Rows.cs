/*
 * Keeps a grid of the user's own sites, dataGridView1, in step with mySiteList.SiteList, and treats a
 * row index and a list position as the same thing in every lookup and redraw. SEO results can
 * arrive on any thread. They are moved onto the UI thread, stored on the matching site item, and
 * then only that one cell is redrawn. ReloadStatus redraws every row and passes all site URLs to
 * AddNewJob in one call. Cell clicks are dispatched by column name: most build a URL and pass it
 * to Lorvarix.SEO.ControlHelper.OpenIE2Url.Nav2Url, while the rest start an update, run CommonMenuItemMethod.LorvarixBaiduRank or show the
 * verification dialog. Every full reload goes through LoadData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using WinCommon.FormHelper;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.Utility.LinkExchange.Api;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite : UserControl, IMainFunction
    {
        #region 自定义事件
        private void ReloadStatus()
        {
            List<string> siteUrls;
            int index;

            // A missing holder, a null list or an empty list ends the method here, so AddNewJob
            // is never called with an empty URL list.
            if (mySiteList == null || mySiteList.SiteList == null || mySiteList.SiteList.Count <= 0)
            {
                return;
            }
            siteUrls = new List<string>();
            foreach (LinkMySiteItem siteItem in mySiteList.SiteList)
            {
                siteUrls.Add(siteItem.SiteUrl);
                // FindIndex returns the first item with this URL. If two items share a URL, the
                // first row is redrawn twice and the later one is not redrawn.
                index = mySiteList.SiteList.FindIndex(item => item.SiteUrl == siteItem.SiteUrl);
                RefreshRow(index);
            }
            if (siteUrls.Count > 0)
            {
                AddNewJob(siteUrls);
            }
        }
      
        public void ReloadData()
        {
            // False is passed here. Only MySite_Load passes true.
            LoadData(false);
        }

        /// <summary>
        /// 设置子标签状态
        /// </summary>
        /// <param name="tabName">子选项卡</param>
        public void SetSubTab(FunctionEnum tabName)
        {
            // Any tab value other than SitePageList is ignored.
            if (tabName==FunctionEnum.SitePageList)
            {
                tabControlDisplay.SelectedTab = tabpOther;
            }
        }
                
        /// <summary>
        /// 加载站点信息
        /// </summary>
        private void SetComunity(LinkSiteSeoResponseInfo siteSeoResponse)
        {
            SeoDataType seotype;
            int columnIndex;
            int rowindex;
            int intValue;

            // BeginInvoke posts the same call to the UI thread and returns at once. Because of
            // that, both the list and the grid are only touched on the thread that owns the
            // control.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<LinkSiteSeoResponseInfo>(SetComunity), new Object[] { siteSeoResponse });
                return;
            }
            try
            {
                if (mySiteList == null || mySiteList.SiteList == null || mySiteList.SiteList.Count == 0)
                {
                    return;
                }
                // Before the matching site is reached, rowindex counts the sites skipped. For
                // example, a response for the third site in the list invalidates row 2.
                columnIndex = 0;
                rowindex = 0;
                foreach (LinkMySiteItem siteItem in mySiteList.SiteList)
                {
                    if (siteItem.SiteUrl != siteSeoResponse.Url)
                    {
                        rowindex++;
                        continue;
                    }
                    seotype = siteSeoResponse.RequestType;
                    switch (seotype)
                    {
                        case SeoDataType.BAIDU_SHOULU:
                            columnIndex = colPr.Index;
                            siteItem.Baidu_Shoulu = siteSeoResponse.Result;
                            break;
                        case SeoDataType.GOOGLE_SHOULU:
                            columnIndex = colConvertRate.Index;
                            siteItem.Google_Shoulu = siteSeoResponse.Result;
                            break;
                        case SeoDataType.SO360_SHOULU:
                            columnIndex = colLaChain.Index;
                            siteItem.So360_Shoulu = siteSeoResponse.Result;
                            break;
                        case SeoDataType.AIZHANWORDSNUM:
                            columnIndex = colRLConvertRate.Index;
                            siteItem.LorvarixWordsNum = siteSeoResponse.Result;
                            break;
                        case SeoDataType.BAIDURANK:
                            columnIndex = colCt.Index;
                            siteItem.BaiduRank = siteSeoResponse.Result;
                            break;
                        case SeoDataType.GOOGLEPR:
                            columnIndex = colPSize.Index;
                            siteItem.GooglePR = siteSeoResponse.Result;
                            break;
                        case SeoDataType.EXPORTLINKNUM:
                            columnIndex = colHost.Index;
                            intValue = 0;
                            if (int.TryParse(siteSeoResponse.Result, out intValue))
                            {
                                siteItem.ExportLinkNum = intValue;
                            }
                            break;
                        case SeoDataType.BACKLINK:
                            columnIndex = colIndexDate.Index;
                            intValue = 0;
                            if (int.TryParse(siteSeoResponse.Result, out intValue))
                            {
                                siteItem.BackLink = intValue;
                            }
                            break;
                        default:
                            // An unknown data type stores nothing and leaves columnIndex at 0, so
                            // column 0 of the matched row is redrawn instead.
                            break;
                    }
                    dataGridView1.InvalidateCell(columnIndex, rowindex);
                    // Only the first site with a matching URL is updated, and the loop stops after
                    // it.
                    break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed prefix and is not rethrown. A bad response
                // therefore cannot escape from the posted UI callback.
                WinCommon.Util.LogHelper.Error(string.Concat(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6310), ex.ToString()));
            }
        }

        /// <summary>
        /// 查找Index
        /// </summary>
        /// <param name="siteUrl"></param>
        private void RefreshRowBySiteUrl(string siteUrl)
        {
            int index;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(RefreshRowBySiteUrl), new Object[] { siteUrl });  
                return;
            }
            if (mySiteList == null || mySiteList.SiteList == null || mySiteList.SiteList.Count == 0)
            {
                return;
            }
            // This is the same first-match lookup used by ReloadStatus. The method can be called
            // from any thread, because it reposts itself first.
            index = mySiteList.SiteList.FindIndex(item => item.SiteUrl == siteUrl);
            this.RefreshRow(index);
        }
        /// <summary>
        /// 刷新指定编号的行
        /// </summary>
        /// <param name="index"></param>
        private void RefreshRow(int index)
        {
           // The check asks the grid whether a thread switch is needed, but the call is posted
           // through this control, which runs on the same UI thread.
           if (dataGridView1.InvokeRequired)
           {
               this.BeginInvoke(new Action<int>(RefreshRow), index);
               return;
           }

           dataGridView1.InvalidateRow(index);
        }

        /// <summary>
        /// 设置刷新信息
        /// </summary>
        /// <param name="status"></param>
        private void SetRefreshStatus(string status)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(SetRefreshStatus), new Object[] { status });
                return;
            }
            // A status longer than 150 characters is cut to its first 150 characters, and a fixed
            // suffix is appended.
            if (status.Length > 150)
            {
                status = string.Concat(status.Substring(0, 150), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6350));
            }
        }
        #endregion

        #region 事件
        private void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)   
        {
            // The null check means that raising the event with no subscribers does nothing.
            if (changeMainFormTab != null)
            {
                changeMainFormTab(this, e);
            }
        }
        //当前页发生改变触发
        private void ClusterDirectoryUserControl_HandlerFaqPageCurrentPageEvent(WinControlEx.EventPagingArg arg)
        {
            // The page-change handler reloads only when isLoaded is true.
            if (isLoaded)
            {
                LoadData(false);
            }
        }

        private void GridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string siteUrl;
            string domain;
            string columnName;
            string url;
            bool UpdateLimited;

            // The row index is given to IsInvalidRow before any other check. If it returns true, the
            // click is dropped.
            if (IsInvalidRow(e.RowIndex))
            {
                return;
            }
            // Header clicks arrive with RowIndex -1 and are ignored, which keeps the SiteList
            // indexing below in range.
            if (e.RowIndex < 0)
            {
                return;
            }

            url = string.Empty;
            siteUrl = mySiteList.SiteList[e.RowIndex].SiteUrl;
            // Every branch uses either the full siteUrl or this domain taken from it.
            domain = WinCommon.Util.DomainHelper.GetUrlHost(siteUrl);
            columnName = dataGridView1.Columns[e.ColumnIndex].Name;

            if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8414))
            {
                // An item that is already updating ignores further clicks on this column, so
                // repeated clicks do not queue duplicate update requests.
                if (!mySiteList.SiteList[e.RowIndex].IsUpdating)
                {
                    UpdateLimited = false;
                    // The update call and the reload are given to AsyncMethodInvokeHelper as two
                    // separate delegates, together with this control.
                    new AsyncMethodInvokeHelper(new MethodInvoker(delegate
                                {
                                    // The update request is sent with UpdateLimited set to false.
                                    // The lambda captures the local siteUrl, so a later click
                                    // cannot change which site is updated.
                                    LinkSiteApi.SetFriendlinkUpdate(siteUrl, UpdateLimited);
                                }), new MethodInvoker(delegate
                                {
                                    LoadData(false);
                                }), this).BeginInvoke();
                }
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2820))
            {
                // When IsCompactTabSelected is true, the engine URL is built with 15 and the full
                // URL. Otherwise it is built with 6 and the domain. The last argument is 100 in
                // both cases.
                if (IsCompactTabSelected)
                {
                    url = UrlSet.GetUrl(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8436), 15, siteUrl, 100);
                }
                else
                {
                    url = UrlSet.GetUrl(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8436), 6, domain, 100);
                }
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8342))
            {
                // The dialog opens only for sites not yet verified. Clicking the column on a
                // verified site does nothing.
                if (!mySiteList.SiteList[e.RowIndex].AuthStatus)
                {
                    MySiteAuth dlg = new MySiteAuth();
                    dlg.SiteName = mySiteList.SiteList[e.RowIndex].SiteName;
                    dlg.SiteUrl = mySiteList.SiteList[e.RowIndex].SiteUrl;
                    // ShowDialog blocks until the dialog closes. The reload after it runs whether
                    // or not verification succeeded.
                    dlg.ShowDialog();
                    dlg.Dispose();
                    LoadData(false);
                }
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2938))
            {
                if (IsCompactTabSelected)
                {
                    url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8648), siteUrl);
                }
                else
                {
                    url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8648), domain);
                }
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(3012))
            {
                url = UrlSet.GetUrl(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8466), 6, domain, 100);
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2840))
            {
                // This branch leaves url empty, so it opens no page of its own. Its work is done
                // by CommonMenuItemMethod.LorvarixBaiduRank.
                CommonMenuItemMethod.LorvarixBaiduRank(domain);
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2964))
            {
                url = UrlSet.GetUrl(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8450), 6, domain, 100);
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8388))
            {
                url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8558), domain);
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8360))
            {
                url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8480), domain);
            }

            // Only branches that built a URL reach Lorvarix.SEO.ControlHelper.OpenIE2Url.Nav2Url. Clicks on columns that
            // match no name fall through with url still empty.
            if (url.Length > 0)
            {
                Lorvarix.SEO.ControlHelper.OpenIE2Url.Nav2Url(url);
            }
        }
        #endregion
    }
}
