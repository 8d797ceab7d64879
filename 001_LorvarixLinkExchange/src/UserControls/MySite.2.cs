/*
 * Keeps a grid of the user's own sites, H4pGINf3FW, in step with aUiGvUOFY6.SiteList, and treats a
 * row index and a list position as the same thing in every lookup and redraw. SEO results can
 * arrive on any thread. They are moved onto the UI thread, stored on the matching site item, and
 * then only that one cell is redrawn. ReloadStatus redraws every row and passes all site URLs to
 * ISGGBuPsnA in one call. Cell clicks are dispatched by column name: most build a URL and pass it
 * to QmKMTSKLvteUoDB6I6S, while the rest start an update, run vrQUt5KWd6pCZL5YYiT or show the
 * verification dialog. Every full reload goes through NKFG26PsRU.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite : UserControl, IMainFunction
    {
        #region 自定义事件
        private void ReloadStatus()
        {
            List<string> siteUrls;
            int index;

            // A missing holder, a null list or an empty list ends the method here, so ISGGBuPsnA
            // is never called with an empty URL list.
            if (aUiGvUOFY6 == null || aUiGvUOFY6.SiteList == null || aUiGvUOFY6.SiteList.Count <= 0)
            {
                return;
            }
            siteUrls = new List<string>();
            foreach (LinkMySiteItem siteItem in aUiGvUOFY6.SiteList)
            {
                siteUrls.Add(siteItem.site_url);
                // FindIndex returns the first item with this URL. If two items share a URL, the
                // first row is redrawn twice and the later one is not redrawn.
                index = aUiGvUOFY6.SiteList.FindIndex(item => item.site_url == siteItem.site_url);
                RefreshRow(index);
            }
            if (siteUrls.Count > 0)
            {
                ISGGBuPsnA(siteUrls);
            }
        }
      
        public void ReloadData()
        {
            // False is passed here. Only MySite_Load passes true.
            NKFG26PsRU(false);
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
                r0MGUw11h7.SelectedTab = Dd5BiCsrM5;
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
                if (aUiGvUOFY6 == null || aUiGvUOFY6.SiteList == null || aUiGvUOFY6.SiteList.Count == 0)
                {
                    return;
                }
                // Before the matching site is reached, rowindex counts the sites skipped. For
                // example, a response for the third site in the list invalidates row 2.
                columnIndex = 0;
                rowindex = 0;
                foreach (LinkMySiteItem siteItem in aUiGvUOFY6.SiteList)
                {
                    if (siteItem.site_url != siteSeoResponse.SiteUrl)
                    {
                        rowindex++;
                        continue;
                    }
                    seotype = siteSeoResponse.DataType;
                    switch (seotype)
                    {
                        case SeoDataType.KeywordSearchPrice:
                            // Each case pairs a column with the field that backs it. The cell is
                            // read from the item again when it is redrawn, so both must change
                            // together.
                            columnIndex = MsFBkOaNOl.Index;
                            siteItem.keyword_search_price = siteSeoResponse.Value;
                            break;
                        case SeoDataType.NetBankFriendLinkCount:
                            columnIndex = wtUBNunPgY.Index;
                            siteItem.netbank_friendlink_count = siteSeoResponse.Value;
                            break;
                        case SeoDataType.BaiduNewsResNum:
                            columnIndex = FQ3BYrl62G.Index;
                            siteItem.baidu_news_resnum = siteSeoResponse.Value;
                            break;
                        case SeoDataType.Bdr:
                            columnIndex = JJFBHBXg26.Index;
                            siteItem.bdr = siteSeoResponse.Value;
                            break;
                        case SeoDataType.Barcount:
                            columnIndex = RwFBQ9VWSa.Index;
                            siteItem.barcount = siteSeoResponse.Value;
                            break;
                        case SeoDataType.Ishomepagecool:
                            columnIndex = XGvBu6cO3b.Index;
                            siteItem.ishomepagecool = siteSeoResponse.Value;
                            break;
                        case SeoDataType.Backlinkcount:
                            columnIndex = fF2BS0UXPL.Index;
                            intValue = 0;
                            // If the value does not parse as an int, the backlink count keeps its
                            // old value, but the cell is still redrawn.
                            if (int.TryParse(siteSeoResponse.Value, out intValue))
                            {
                                siteItem.backlinkcount = intValue;
                            }
                            break;
                        case SeoDataType.Indexnumber:
                            columnIndex = HypB8mrtO0.Index;
                            intValue = 0;
                            if (int.TryParse(siteSeoResponse.Value, out intValue))
                            {
                                siteItem.indexnumber = intValue;
                            }
                            break;
                        default:
                            // An unknown data type stores nothing and leaves columnIndex at 0, so
                            // column 0 of the matched row is redrawn instead.
                            break;
                    }
                    H4pGINf3FW.InvalidateCell(columnIndex, rowindex);
                    // Only the first site with a matching URL is updated, and the loop stops after
                    // it.
                    break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed prefix and is not rethrown. A bad response
                // therefore cannot escape from the posted UI callback.
                pm5Q82K7ywMlj4Kslh1(string.Concat(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6310), ex.ToString()));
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
            if (aUiGvUOFY6 == null || aUiGvUOFY6.SiteList == null || aUiGvUOFY6.SiteList.Count == 0)
            {
                return;
            }
            // This is the same first-match lookup used by ReloadStatus. The method can be called
            // from any thread, because it reposts itself first.
            index = aUiGvUOFY6.SiteList.FindIndex(item => item.site_url == siteUrl);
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
           if (H4pGINf3FW.InvokeRequired)
           {
               this.BeginInvoke(new Action<int>(RefreshRow), index);
               return;
           }

           H4pGINf3FW.InvalidateRow(index);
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
            if (vM4G14oe59 != null)
            {
                vM4G14oe59(this, e);
            }
        }
        //当前页发生改变触发
        private void ClusterDirectoryUserControl_HandlerFaqPageCurrentPageEvent(WinControlEx.EventPagingArg arg)
        {
            // The page-change handler reloads only when HO3GWrFZ9R is true.
            if (HO3GWrFZ9R)
            {
                NKFG26PsRU(false);
            }
        }

        private void MySite_Load(object sender, EventArgs e)
        {
            NKFG26PsRU(true);
        }

        private void GridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string siteUrl;
            string domain;
            string columnName;
            string url;
            bool UpdateLimited;

            // The row index is given to hsmGx4toE0 before any other check. If it returns true, the
            // click is dropped.
            if (hsmGx4toE0(e.RowIndex))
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
            siteUrl = aUiGvUOFY6.SiteList[e.RowIndex].site_url;
            // Every branch uses either the full siteUrl or this domain taken from it. The
            // YYBGPBow0r branches choose between the two.
            domain = daUIFoKaK5N78I0udKq(siteUrl);
            columnName = H4pGINf3FW.Columns[e.ColumnIndex].Name;

            if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8414))
            {
                // An item that is already updating ignores further clicks on this column, so
                // repeated clicks do not queue duplicate update requests.
                if (!aUiGvUOFY6.SiteList[e.RowIndex].is_updating)
                {
                    UpdateLimited = false;
                    // The update call and the reload are given to AsyncMethodInvokeHelper as two
                    // separate delegates, together with this control.
                    FgjKBrKqPF5L4cyuhX5(new AsyncMethodInvokeHelper(new MethodInvoker(delegate
                                {
                                    // The update request is sent with UpdateLimited set to false.
                                    // The lambda captures the local siteUrl, so a later click
                                    // cannot change which site is updated.
                                    JuaFQZKIF0ohEoNorwN.cbr2ctYoWnDwUwMPnJ1.aWcFxL1MYXke3nlw5Px.SetFriendlinkUpdate(siteUrl, UpdateLimited);
                                }), new MethodInvoker(delegate
                                {
                                    NKFG26PsRU(false);
                                }), this));
                }
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2820))
            {
                // When YYBGPBow0r returns true, the same format is filled with 15 and the full
                // URL. Otherwise it is filled with 6 and the domain. The last argument is 100 in
                // both cases.
                if (YYBGPBow0r())
                {
                    url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8436), 15, siteUrl, 100);
                }
                else
                {
                    url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8436), 6, domain, 100);
                }
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8342))
            {
                // The dialog opens only for sites not yet verified. Clicking the column on a
                // verified site does nothing.
                if (!aUiGvUOFY6.SiteList[e.RowIndex].is_auth)
                {
                    MySiteAuth dlg = new MySiteAuth();
                    dlg.SiteId = aUiGvUOFY6.SiteList[e.RowIndex].site_id;
                    dlg.SiteUrl = aUiGvUOFY6.SiteList[e.RowIndex].site_url;
                    // ShowDialog blocks until the dialog closes. The reload after it runs whether
                    // or not verification succeeded.
                    dlg.ShowDialog();
                    NKFG26PsRU(false);
                }
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2938))
            {
                if (YYBGPBow0r())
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
                url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8466), 6, domain, 100);
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2840))
            {
                // This branch leaves url empty, so it opens no page of its own. Its work is done
                // by vrQUt5KWd6pCZL5YYiT.
                vrQUt5KWd6pCZL5YYiT(domain);
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2964))
            {
                url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8450), 6, domain, 100);
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8388))
            {
                url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8558), domain);
            }
            else if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8360))
            {
                url = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8480), domain);
            }

            // Only branches that built a URL reach QmKMTSKLvteUoDB6I6S. Clicks on columns that
            // match no name fall through with url still empty.
            if (url.Length > 0)
            {
                QmKMTSKLvteUoDB6I6S(url);
            }
        }
        #endregion
    }
}
