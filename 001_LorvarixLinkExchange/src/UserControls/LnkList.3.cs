/*
 * Loads the user's exchange records page by page, filtered by site type, search text and a
 * selected exchange, and keeps each record's review status up to date. LinkMyExchange builds a
 * request from the filter and pager state, stores the response in oSP46xMYba, then binds it to
 * yPw4KZOiIa and updates the page count. LinkMySiteUrlList fills ikl4fufKDe, whose positions match
 * the selection index of Y1rGie0qxJ that LinkMyExchange uses to pick an exchange id.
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
using Skin;
using Lorvarix.Utility;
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
                if (oSP46xMYba != null)
                {
                    if (oSP46xMYba.SiteList != null)
                    {
                        if (oSP46xMYba.SiteList.Count > 0)
                        {
                            // Find returns the first record whose nested site id matches the
                            // checked site, or null if none matches.
                            LinkMyExchangeItem SiteInfo =
                                oSP46xMYba.SiteList.Find((r) =>
                                {
                                    return responseSiteCheckInfo.Siteid == r.Siteinfo.Siteinfo.Siteid;
                                });

                            if (SiteInfo != null)
                            {
                                // The audit text and street time change only when the check
                                // returned a state other than the enum's default value, but the
                                // update time and the second audit-text call always run for a
                                // matched record.
                                if (responseSiteCheckInfo.AuditState
                                            != default(LinkSiteCheckStatusEnum))
                                {
                                    LinkSiteAnalyseHelper.SetAuditStateText(SiteInfo,
                                        LinkSiteAnalyseHelper.
                                        GetLinkSiteCheckStatusEnumText(responseSiteCheckInfo.AuditState));
                                    SiteInfo.StreetTime = responseSiteCheckInfo.Streettime;
                                }

                                SiteInfo.UpdateTime = DateTime.Now;
                                LinkSiteAnalyseHelper.SetAuditStateText(SiteInfo, false);

                                // The grid is rebuilt from the same stored response, so the
                                // changed record shows without a new request.
                                yPw4KZOiIa.LoadGridViewSource();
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
                WinControlEx.MessageBoxEx.Show("绑定数据失败：" +
                                               LinkSiteAnalyseHelper.GetErrorMsgUserVisible(ex));
            }
        }

        /// <summary>
        /// 冒泡事件
        /// </summary>
        /// <param name="ChangeTabArgs"></param>
        private void OnChangeMainFormTabEvent(ChangeMainFormTabEventArgs ChangeTabArgs)
        {
            // The check avoids calling a delegate that has no subscribers.
            if (aGl4SojdB7 != null)
            {
                aGl4SojdB7(this, ChangeTabArgs);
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
            string exchangeId = string.Empty;
            // The exchange id is taken only when the selected index is a valid position in
            // ikl4fufKDe; otherwise it stays empty.
            if (ikl4fufKDe != null && ikl4fufKDe.Count > 0
                && Y1rGie0qxJ.SelectedIndex >= 0
                && Y1rGie0qxJ.SelectedIndex < ikl4fufKDe.Count)
            {
                exchangeId = ikl4fufKDe[Y1rGie0qxJ.SelectedIndex].Exchangeid;
            }
            #endregion

            //清除原有搜索时重置控件
            if (command == true)
            {
                // A new search starts from page 1, while paging keeps the current page index.
                Ca14UVFURW.PageIndex = 1;
            }

            #region 创建请求
            LinkSiteRequestInfo siteRequestInfo = new LinkSiteRequestInfo();
            #endregion

            #region 请求参数赋值
            // This is a record offset, not a page number: page 3 with a page size of 20 gives (3 -
            // 1) * 20 = 40.
            int pageIndex = (Ca14UVFURW.PageIndex - 1) * Ca14UVFURW.PageSize;
            yPw4KZOiIa.IsLoading = true;

            //按每页条数过滤
            siteRequestInfo.Pagesize = Ca14UVFURW.PageSize;
            siteRequestInfo.Page = pageIndex;
            siteRequestInfo.Exchangeid = exchangeId;
            // The request carries the token of the current login.
            siteRequestInfo.Token = LoginUserInfo.Current.Token;
            siteRequestInfo.RequestType = requestType;
            // Surrounding spaces are removed from the search text before it is sent.
            siteRequestInfo.Siteurl = Y1rGie0qxJ.SearchText.Trim();

            var site = Y1rGie0qxJ.SiteType;

            // The site-type enum is mapped to the string the request expects, and the same mapping
            // is used in LinkMySiteUrlList.
            if (site == SiteTypeEnum.NotLimited)
            {
                siteRequestInfo.Sitetype = string.Empty;
            }
            else if (site == SiteTypeEnum.Domain)
            {
                siteRequestInfo.Sitetype = "domain";
            }
            else if (site == SiteTypeEnum.Subject)
            {
                siteRequestInfo.Sitetype = "subject";
            }
            #endregion

            // The first delegate calls the service and stores the result in oSP46xMYba, and the
            // second delegate reads that field to fill the grid, so the second must run only after
            // the first finishes.
            WinCommon.FormHelper.AsyncMethodInvokeHelper.AsyncMethodInvoke(
                           new AsyncMethodInvokeHelper(
                                         () =>
                                         {
                                             //Api返回对象
                                             oSP46xMYba = LinkApiHelper.MyExchange(siteRequestInfo);
                                         }
                                         , () =>
                                         {
                                             #region 对返回对象中的内容进一步细化并采取绑定UI
                                             LinkSiteAnalyseHelper.SetListViewSouesAudit(yPw4KZOiIa,
                                                                                        oSP46xMYba);
                                             // The pager's page count comes from the response,
                                             // which sets how far the user can page.
                                             Ca14UVFURW.PageCount = oSP46xMYba.Pagecount;
                                             #endregion

                                             //缓存更新
                                             LinkExchangedUrlMgr.SetLinkUrlAuditState(oSP46xMYba);
                                         }
                                         , this));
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
            requestInfo.Token = LoginUserInfo.Current.Token;

            // The site list is filtered by the same site-type setting as the record list.
            var site = Y1rGie0qxJ.SiteType;
            if (site == SiteTypeEnum.NotLimited)
            {
                //不要求
                requestInfo.Sitetype = string.Empty;
            }
            else if (site == SiteTypeEnum.Domain)
            {
                //域名搜索
                requestInfo.Sitetype = "domain";
            }
            else if (site == SiteTypeEnum.Subject)
            {
                requestInfo.Sitetype = "subject";
            }

            //请求输出
            ikl4fufKDe = new List<LinkMySiteUrlListResponseInfo>();

            //完成后展示数据
            WinCommon.FormHelper.AsyncMethodInvokeHelper.AsyncMethodInvoke(
                           new AsyncMethodInvokeHelper(
                                         () => { ikl4fufKDe =
                                                  LinkApiHelper.
                                                    MySiteUrlList(requestInfo); }
                                         , SpL4ku4yKZ, this));
            #endregion
        }
    }
}
