/*
 * Refreshes the link-exchange tab counters, grid row count and pager for whichever list request is
 * current, using cached response objects held in fields such as tcSitelist and dtMyActiveExchange.
 * It also handles agreeing to a link application, and loads the URL list for the site picked in
 * the site selector. ShowTurnOnList changes nothing unless its request type matches
 * GetCurrentRequestType, so results for a tab the user has left are dropped. VerifyOrNot checks
 * the link before posting the action, then calls RefreshList, which reloads the lists this display
 * draws from. ChangedSiteItem stores its API result in the mySiteUrlList field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using SkinResource.Resource;
using SkinResource.SkinControl;
using WinCommon;

namespace Lorvarix.LinkExchange.UserControls
{
    [ToolboxItem(false)]
    public partial class LnkList : UserControl, IMainFunction
    {
        #region 显示数据列表
        /// <summary>
        /// 显示数据列表
        /// </summary>
        /// <param name="requestType">请求类型</param>
        private void ShowTurnOnList(string requestType)
        {
            // num starts at -1 as a marker. If requestType matches none of the five branches, num
            // stays -1, the grid and pager update below is skipped, and only the selection and
            // loading state are reset.
            int num = -1;
            int otherNum = -1;
            int rowCount = 0;

            // A stale response returns here before anything is touched, so Loading is not cleared
            // on this path.
            if (!GetCurrentRequestType().Equals(requestType))
            {
                return;
            }

            // Paired tabs are both refreshed from one response. TotalNum fills this tab's label
            // and OtherNum fills its partner's label, so both counters stay current without a
            // second request. A null response or null LinkList shows 0 on both labels and 0 rows.
            if (requestType == APIRequestType.GetApplyingSiteList)
            {
                #region 我申请的链接
                if (tcSitelist == null || tcSitelist.LinkList == null)
                {
                    otherNum = num = 0;
                }
                else
                {
                    num = tcSitelist.TotalNum;
                    otherNum = tcSitelist.OtherNum;
                    rowCount = tcSitelist.LinkList.Count;
                }
                lblMyApplyNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.MyApplyTitle, num);
                lblOtherApplyNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.OtherApplyTitle, otherNum);
                #endregion
            }
            else if (requestType == APIRequestType.GetOtherApplyingSiteList)
            {
                #region 其他用户的申请
                if (otherApplyingSiteList == null || otherApplyingSiteList.LinkList == null)
                {
                    otherNum = num = 0;
                }
                else
                {
                    num = otherApplyingSiteList.TotalNum;
                    otherNum = otherApplyingSiteList.OtherNum;
                    rowCount = otherApplyingSiteList.LinkList.Count;
                }
                // Here the roles are mirrored: num comes from the other-apply response and feeds
                // the other-apply label, while its OtherNum feeds the my-apply label.
                lblOtherApplyNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.OtherApplyTitle, num);
                lblMyApplyNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.MyApplyTitle, otherNum);
                #endregion
            }
            else if (requestType == APIRequestType.GetAgreeApplySiteList)
            {
                #region 同意其他用户申请
                if (dtCurrentDataUserApply == null || dtCurrentDataUserApply.LinkList == null)
                {
                    otherNum = num = 0;
                }
                else
                {
                    num = dtCurrentDataUserApply.TotalNum;
                    otherNum = dtCurrentDataUserApply.OtherNum;
                    rowCount = dtCurrentDataUserApply.LinkList.Count;
                }
                // Agree and other-agree pair up the same way, with the two labels swapping roles
                // between the GetAgreeApplySiteList branch and the GetOtherAgreeApplySiteList
                // branch.
                lblAgreeNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.AgreeTitle, num);
                lblOtherAgreeNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.OtherAgreeTitle, otherNum);
                #endregion
            }
            else if (requestType == APIRequestType.GetOtherAgreeApplySiteList)
            {
                #region 其他用户同意的申请
                if (otherAgreeApplySiteList == null || otherAgreeApplySiteList.LinkList == null)
                {
                    otherNum = num = 0;
                }
                else
                {
                    num = otherAgreeApplySiteList.TotalNum;
                    otherNum = otherAgreeApplySiteList.OtherNum;
                    rowCount = otherAgreeApplySiteList.LinkList.Count;
                }
                lblOtherAgreeNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.OtherAgreeTitle, num);
                lblAgreeNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.AgreeTitle, otherNum);
                #endregion
            }
            else if (requestType == APIRequestType.GetMyExchangeList)
            {
                #region 我的有效友链
                // The active exchange list has no partner tab, so only num is set, and otherNum
                // stays -1 without being used.
                if (dtMyActiveExchange == null || dtMyActiveExchange.SiteList == null)
                {
                    num = 0;
                }
                else
                {
                    num = dtMyActiveExchange.TotalNum;
                    rowCount = dtMyActiveExchange.SiteList.Count;
                }
                lblMyActiveExchangeNum.Text = string.Format(APIRequestType.TabNumText, APIRequestType.MyExchangeTitle, num);
                #endregion
            }

            // For example, a response with TotalNum 57 and 20 items in LinkList gives the grid 20
            // rows and the pager 57 as NMax.
            if (num >= 0)
            {
                dgvLinkList.RowCount = rowCount;
                pageControl.NMax = num;
                pageControl.Bind(false);
                pageControl.Invalidate();
            }
            dgvLinkList.ClearSelection();
            dgvLinkList.Loading = false;
        }
        #endregion

        #region 申请友链 || 同意 || 拒绝
        /// <summary>
        /// 同意或拒绝
        /// </summary>
        /// <param name="verifyType">操作类型</param>
        /// <param name="linkAgreeApplySiteItem">被操作的申请</param>
        public void VerifyOrNot(ExchangeActionType verifyType, LinkAgreeApplySiteItem linkAgreeApplySiteItem)
        {

            #region 验证操作
            // Only the Agree action does anything. Any other ExchangeActionType returns with no
            // check, no API call and no refresh.
            if (verifyType == ExchangeActionType.Agree)
            {
                string errMsg = null;
                bool apiPostSuc = false;
                var exchangeActionRequestInfo = new LinkExchangeActionRequestInfo
                {
                    OtherSiteID = linkAgreeApplySiteItem.OtherSiteID,
                    SiteID = linkAgreeApplySiteItem.SiteID,
                    SiteUrl = linkAgreeApplySiteItem.SiteUrl,
                    ExchangeActionType = verifyType,
                    OtherSiteUrl = linkAgreeApplySiteItem.OtherSiteUrl,
                    OtherKeyWord = linkAgreeApplySiteItem.OtherKeyWord
                };

                // The exchange is posted to the API only when CheckLink, given this site's URL,
                // the other site's URL and keyword, returns IsNotTestUntil.
                var linkSiteCheckStatusEnum = SiteFriendLinkChecker.CheckLink(exchangeActionRequestInfo.SiteUrl, exchangeActionRequestInfo.OtherSiteUrl, exchangeActionRequestInfo.OtherKeyWord);

                if (linkSiteCheckStatusEnum == LinkSiteCheckStatusEnum.IsNotTestUntil)
                {
                    apiPostSuc = LinkExchangeApi.LinkExchangeAction(exchangeActionRequestInfo, ref errMsg);
                }

                // The same status decides the message. A passed check shows the success toast or
                // the failure tip, depending on the API result, while any other status shows the
                // check failure text instead.
                if (linkSiteCheckStatusEnum == LinkSiteCheckStatusEnum.IsNotTestUntil)
                {
                    if (apiPostSuc)
                    {
                        // On success, OnExchangeActionSuccess is passed to the toast as a
                        // MethodInvoker rather than called here.
                        ToastNotificationManager.Show(this, APIRequestType.ExchangeSuccessTip, 1, new MethodInvoker(OnExchangeActionSuccess));
                    }
                    else
                    {
                        MessageExUtil.ShowTips(APIRequestType.ExchangeFailTip);
                    }
                }
                else
                {
                    // The failure tip joins a fixed prefix with the status's message for the Self
                    // subject.
                    MessageExUtil.ShowTips(string.Concat(APIRequestType.CheckLinkFailTip, linkSiteCheckStatusEnum.GetMessage(LinkSiteCheckStatusSubjectEnum.Self)));
                }

                // The refresh runs for every Agree outcome, and IsChecking on the item is cleared
                // only after RefreshList returns.
                RefreshList(true);
                linkAgreeApplySiteItem.IsChecking = false;
            }
            #endregion
        }

        #endregion

        #region 选择站点
        /// <summary>
        /// 选择站点
        /// </summary>
        private void ChangedSiteItem()
        {
            var mySiteUrlListRequestInfo = new MySiteUrlListRequestInfo();
            // int.Parse throws if the selected value is not a numeric string, and a null
            // SelectedValue fails at ToString, before any request is built.
            mySiteUrlListRequestInfo.SiteID = int.Parse(sitelistTLinkMain.UcSiteSelect.SelectedValue.ToString());
            mySiteUrlListRequestInfo.SiteUrl = sitelistTLinkMain.UcSiteSelect.SelectedText.Trim();

            // ushort.MinValue is 0, so an ID of 0 returns before the waiting form or API call, and
            // mySiteUrlList keeps its previous value.
            if (mySiteUrlListRequestInfo.SiteID == ushort.MinValue)
            {
                return;
            }
            Utility.Waiting.WaitingForm form = new Utility.Waiting.WaitingForm();

            // The waiting form is added as a child control for the duration of the call. The
            // finally block removes and disposes it even when MySiteUrlList throws, and the
            // exception still reaches the caller.
            try
            {
                this.Controls.Add(form);

                this.mySiteUrlList = LinkSiteApi.MySiteUrlList(mySiteUrlListRequestInfo);
            }
            finally
            {
                this.Controls.Remove(form);
                form.Dispose();
            }
        }
        #endregion
    }
}
