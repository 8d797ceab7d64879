/*
 * Loads the user's exchange records page by page, filtered by site type, search text and a
 * selected exchange, and keeps each record's review status up to date. LinkMyExchange builds a
 * request from the filter and pager state, stores the response in myExchangeResponse, then binds it to
 * dataGridView and updates the page count. LinkMySiteUrlList fills mySiteUrlList, whose positions match
 * the selection index of filterBar that LinkMyExchange uses to pick an exchange id.
 * BindSiteWebData finds one record in the stored response and updates it. Methods that can be
 * called off the UI thread re-invoke themselves on it before touching controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.LinkExchange.Controls;
using WinCommon.FormHelper;


namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {
        private void BindSiteWebData(LinkSiteCheckResponseInfo responseSiteCheckInfo)
        {
            // If called from another thread, this runs the same method again on the UI thread and
            // waits for it, so the code below always runs on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(()
                       => { BindSiteWebData(responseSiteCheckInfo); }));
                return;
            }

            try
            {
                #region 赋值
                // Each null and empty check skips the update quietly, for example when no list has
                // loaded yet.
                if (myExchangeResponse != null)
                {
                    if (myExchangeResponse.SiteList != null)
                    {
                        if (myExchangeResponse.SiteList.Count > 0)
                        {
                            // Find returns the first record whose own site and partner page are
                            // the ones checked, or null if none matches.
                            LinkMyExchangeItem SiteInfo =
                                myExchangeResponse.SiteList.Find((r) =>
                                {
                                    return responseSiteCheckInfo.Request.MyLink == r.MyLink && responseSiteCheckInfo.Request.OtherLink == r.OtherLink;
                                });

                            if (SiteInfo != null)
                            {
                                // The result and its time are kept on the record, and the row
                                // shows the result's name.
                                SiteInfo.CheckStatus = responseSiteCheckInfo.Status;
                                SiteInfo.LastCheckTime = DateTime.Now;
                                SiteInfo.IsChecking = false;

                                // The grid is repainted from the same stored response, so the
                                // changed record shows without a new request.
                                dataGridView.Invalidate();
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure during the update is shown in a message box instead of being thrown
                // to the caller.
                WinControlEx.MessageBoxEx.Show("绑定数据失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 冒泡事件
        /// </summary>
        /// <param name="ChangeTabArgs"></param>
        private void OnChangeMainFormTabEvent(ChangeMainFormTabEventArgs ChangeTabArgs)
        {
            // The check avoids calling a delegate that has no subscribers.
            if (ChangeMainFormTab != null)
            {
                ChangeMainFormTab(this, ChangeTabArgs);
            }
        }

        private void ShowTipsWindow(string tips)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ShowTipsWindow), tips);
                return;
            }
            // Long messages are cut to 150 characters plus an ellipsis, so a 200-character message
            // shows its first 150 characters followed by "...".
            if (tips.Length > 150)
            {
                tips = tips.Substring(0, 150) + @"...";
            }
            WinControlEx.MessageBoxEx.Show(tips);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="command">查询命令(true清除原有条件重新查询,false翻页时保留之前的查询)</param>
        /// <param name="requestType">请求类型</param>
        private void LinkMyExchange(bool command, string requestType)
        {
            #region 取决于页面添加的"过滤搜索条件"
            string siteUrl = string.Empty;
            // The own site is taken only when the selected index is a valid position in
            // mySiteUrlList; otherwise it stays empty and every site's exchanges are listed.
            if (mySiteUrlList != null && mySiteUrlList.Count > 0
                && filterBar.SelectedSiteIndex >= 0
                && filterBar.SelectedSiteIndex < mySiteUrlList.Count)
            {
                siteUrl = mySiteUrlList[filterBar.SelectedSiteIndex].SiteUrl;
            }
            #endregion

            //清除原有搜索时重置控件
            if (command == true)
            {
                // A new search starts from page 1, while paging keeps the current page index.
                pageControl.PageCurrent = 1;
            }

            #region 创建请求
            LinkSiteRequestInfo siteRequestInfo = GetApplyRequest;
            #endregion

            #region 请求参数赋值
            // This is a record offset, not a page number: page 3 with a page size of 20 gives (3 -
            // 1) * 20 = 40.
            int pageIndex = (pageControl.PageCurrent - 1) * pageControl.PageSize;
            dataGridView.Loading = true;

            //按每页条数过滤
            siteRequestInfo.PageSize = pageControl.PageSize;
            siteRequestInfo.StartIndex = pageIndex;
            siteRequestInfo.SiteUrl = siteUrl;
            // The request carries the current user.
            siteRequestInfo.UserID = UserID;
            siteRequestInfo.RequestType = requestType;
            #endregion

            // The first delegate calls the service and stores the result in myExchangeResponse,
            // and the second delegate reads that field to fill the grid, so the second must run
            // only after the first finishes.
            new AsyncMethodInvokeHelper(
                                         () =>
                                         {
                                             //Api返回对象
                                             myExchangeResponse = LinkExchangeApi.GetMyExchangeList(siteRequestInfo) ?? new LinkMyExchangeResponseInfo();
                                         }
                                         , () =>
                                         {
                                             #region 对返回对象中的内容进一步细化并采取绑定UI
                                             if (myExchangeResponse.SiteList == null)
                                             {
                                                 myExchangeResponse.SiteList = new List<LinkMyExchangeItem>();
                                             }
                                             dataGridView.RowCount = myExchangeResponse.SiteList.Count;
                                             // The pager's record count comes from the response,
                                             // which sets how far the user can page.
                                             pageControl.NMax = myExchangeResponse.TotalNum;
                                             pageControl.Bind(false);
                                             dataGridView.Loading = false;
                                             SetPageTurnerFilterState(true);
                                             #endregion
                                         }
                                         , this).Start();
        }

        /// <summary>
        /// 获取当前站点URL来源
        /// </summary>
        private void LinkMySiteUrlList()
        {
            #region 请求
            //创建请求对象
            MySiteUrlListRequestInfo requestInfo = new MySiteUrlListRequestInfo();

            //请求对象赋值
            requestInfo.UserID = UserID;

            // The site list is filtered by the same site-type setting as the record list.
            requestInfo.IsSitePage = GetApplyRequest.IsSitePage;

            //请求输出
            mySiteUrlList = new List<LinkMySiteUrlListResponseInfo>();

            //完成后展示数据
            new AsyncMethodInvokeHelper(
                                         () => { mySiteUrlList =
                                                  LinkSiteApi.
                                                    MySiteUrlList(requestInfo); }
                                         , BindComboBoxData, this).Start();
            #endregion
        }
    }
}
