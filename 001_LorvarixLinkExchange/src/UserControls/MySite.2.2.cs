/*
 * Updates the MySite control's site grid as SEO results arrive, scrolls the grid to a site's row,
 * raises a tab-change event and starts list loading when the control is shown or scrolled. Methods
 * that may be called off the UI thread first re-run themselves on it through Invoke before
 * touching controls. SetDataGridView and OpenTableRow(string) search the shared list in
 * d9qHbPTy8f.SiteList, return early when it is null or empty, and match by SiteUrl to find the
 * row. OnShow calls GetMySiteList(true), and scroll paging calls GetMySiteList(false) only while
 * lIQHrhGnyA is set.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using Lorvarix.Data;
    using Lorvarix.Data.Model.LinkExchange;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.LinkExchange;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.LinkExchange.Forms;
    using Lorvarix.SEO.CustomControl.DataGridView;
    using Lorvarix.Utility;
    using System;
    using System.Windows.Forms;
    using WinCommon;
    using WinCommon.CommonControl.DataGridView;
    using WinCommon.FormHelper;
    using WinControlEx;

    public partial class MySite : UserControl, IMainFunction
    {
        public void SetSubTab(FunctionEnum tabName)
        {
            // Only SitePageList switches the tab; any other value leaves the selected tab
            // unchanged.
            if (tabName == FunctionEnum.SitePageList)
            {
                IMQHsWbd2x.SelectedTab = ReKt5YArHP;
            }
        }

        /// <summary>
        /// 設定網站列表數據
        /// </summary>
        /// <param name="obj"></param>
        private void SetDataGridView(LinkSiteSeoResponseInfo obj)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the nested call, so the grid update
                // has finished when this method returns.
                this.Invoke((MethodInvoker)delegate
                {
                    this.SetDataGridView(obj);
                });
                return;
            }
            try
            {
                if (d9qHbPTy8f == null ||
                    d9qHbPTy8f.SiteList == null ||
                    d9qHbPTy8f.SiteList.Count == 0)
                {
                    return;
                }
                // rowIndex counts the items passed before the match, so the third site in SiteList
                // gives row 2 as the grid row to repaint.
                int colIndex = 0;
                int rowIndex = 0;
                LinkMySiteItem item = null;
                // colIndex and the parsed values are reset inside each case, so these starting
                // values only matter when the default case is taken.
                SeoDataType seoDataType = SeoDataType.PageRank;
                int speedValue = 0;
                int taoBaoValue = 0;
                foreach (object list in d9qHbPTy8f.SiteList)
                {
                    item = (LinkMySiteItem)list;
                    if (item.SiteUrl == obj.SiteUrl)
                    {
                        // Each case picks the grid column to repaint and the item property that
                        // takes the new value; a type not listed here changes nothing and leaves
                        // colIndex at 0.
                        seoDataType = (SeoDataType)obj.SeoDataType;
                        switch (seoDataType)
                        {
                            case SeoDataType.PageRank:
                                colIndex = this.B1Bt6PeFZb.Index;
                                item.SiteCheckState = obj.SeoDataValue.ToString();
                                break;
                            case SeoDataType.RestrictedType:
                                colIndex = this.tLhtA54oNp.Index;
                                item.SiteBaiduR = obj.SeoDataValue.ToString();
                                break;
                            case SeoDataType.BaiduCacheDate:
                                colIndex = this.M5BtRBvFCY.Index;
                                item.BaiduCacheDate = obj.SeoDataValue.ToString();
                                break;
                            case SeoDataType.Site360Kzr:
                                colIndex = this.XZ7twNWe3v.Index;
                                item.SiteTaoBao = obj.SeoDataValue.ToString();
                                break;
                            case SeoDataType.Site360Sogou:
                                colIndex = this.Wcrt2tSKhY.Index;
                                item.Site360Kzr = obj.SeoDataValue.ToString();
                                break;
                            case SeoDataType.SiteBaiduDateSogou:
                                colIndex = this.v1RtNUVe3W.Index;
                                item.SiteSogou = obj.SeoDataValue.ToString();
                                break;
                            case SeoDataType.SiteSpeed:
                                colIndex = this.lMKtmrRXbP.Index;
                                speedValue = 0;
                                // The cast requires SeoDataValue to be a string, and a non-string
                                // value throws InvalidCastException, which the catch below logs.
                                // Text that does not parse as an int, such as "n/a", leaves
                                // TestSite unchanged.
                                if (int.TryParse((string)obj.SeoDataValue, out speedValue))
                                {
                                    item.TestSite = speedValue;
                                }
                                break;
                            case SeoDataType.SiteTaoBao:
                                colIndex = this.uhAtqmTlH8.Index;
                                taoBaoValue = 0;
                                if (int.TryParse((string)obj.SeoDataValue, out taoBaoValue))
                                {
                                    item.SiteAlexa = taoBaoValue;
                                }
                                break;
                            default:
                                break;
                        }
                        // Repainting only the changed cell makes the grid show the new value
                        // without a full refresh.
                        this.TabHahlLsd.InvalidateCell(colIndex, rowIndex);
                        // The loop stops at the first item with a matching URL, so a duplicate URL
                        // further down is not updated.
                        break;
                    }
                    rowIndex++;
                }
            }
            catch (Exception ex)
            {
                // Any exception during the update is logged and not rethrown, so a bad result does
                // not stop later updates.
                LogUtility.Error("【获取数据绑定失败】：" + ex.Message);
            }
        }

        /// <summary>
        /// 打開指定網站並定位到該行
        /// </summary>
        /// <param name="siteUrl">網站URL</param>
        private void OpenTableRow(string siteUrl)
        {
            if (this.InvokeRequired)
            {
                // The marshalled call re-runs this overload, which then passes the found index to
                // the int overload.
                this.Invoke(new Action<string>(this.OpenTableRow), siteUrl);
                return;
            }
            if (d9qHbPTy8f == null || d9qHbPTy8f.SiteList == null || d9qHbPTy8f.SiteList.Count == 0)
            {
                return;
            }
            // FindIndex gives -1 when no item has this URL, and then no row is opened.
            int index = d9qHbPTy8f.SiteList.FindIndex(delegate (LinkMySiteItem m)
            {
                return m.SiteUrl == siteUrl;
            });
            if (index < 0)
            {
                return;
            }
            OpenTableRow(index);
        }

        /// <summary>
        /// 打開指定行
        /// </summary>
        /// <param name="rowIndex"></param>
        private void OpenTableRow(int rowIndex)
        {
            if (this.TabHahlLsd.InvokeRequired)
            {
                this.Invoke(new Action<int>(this.OpenTableRow), rowIndex);
                return;
            }
            // Setting FirstDisplayedScrollingRowIndex scrolls the grid so this row becomes the top
            // visible row.
            this.TabHahlLsd.FirstDisplayedScrollingRowIndex = rowIndex;
        }

        /// <summary>
        /// 提示框提醒用戶操作
        /// </summary>
        /// <param name="tip"></param>
        private void SetMyMessageTip(string tip)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(this.SetMyMessageTip), tip);
                return;
            }
            // A 200-character tip is cut to its first 150 characters plus "...", giving 153
            // characters. A null tip throws here.
            if (tip.Length > 150)
            {
                tip = tip.Substring(0, 150) + "...";
            }
        }

        private void InitFunction(ChangeMainFormTabEventArgs e)
        {
            // The null check skips raising the event when no handler is attached.
            if (JnWHLQDBuJ != null)
            {
                this.JnWHLQDBuJ(this, e);
            }
        }

        /// <summary>
        /// 頁面滾動事件
        /// </summary>
        /// <param name="e"></param>
        private void OnScrollPaging(EventPagingArg e)
        {
            // New pages are requested only while this flag is true; when it is false, scroll
            // events load nothing.
            if (lIQHrhGnyA)
            {
                this.GetMySiteList(false);
            }
        }

        /// <summary>
        /// 页面初始化后加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShow(object sender, EventArgs e)
        {
            //初始化分页
            this.GetMySiteList(true);
        }
    }
}
