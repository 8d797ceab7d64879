/*
 * Fills the link grid and its count labels from whichever cached list response matches the request
 * type now shown, and runs exchange actions after checking the partner's link. BindRequestData
 * picks one of five cached response fields by request type. It writes the totals into a pair of
 * labels, sets the grid's row count and the pager maximum, and ends the grid's loading state.
 * LinkExchangeActionInvoke checks the link first and posts the action only when that check passes.
 * It then shows a tip or a toast that reloads the current list, and always re-enables operations
 * and clears the item's processing flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Forms.LinkManage;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange;
using WinCommon.CommonControl.UcModal.Forms.Modal.ManageModalForm;
using Lorvarix.Utility.LinkExchange.Api;
using SkinResource.SkinControl;
using WinCommon;
using WinCommon.CommonControl.Forms.Modal;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 收发外链列表统一用户控件
    /// </summary>
    public partial class LnkList : UserControl, IMainFunction
    {
        #region 公共方法

        #region 初始化列表

        /// <summary>
        /// 初始化我的Url列表
        /// </summary>
        /// <param name="domainCode"></param>
        public void InitMySiteUrlList(string domainCode)
        {
            var mySiteUrlListRequestInfo = new MySiteUrlListRequestInfo()
            {
                DomainCode = domainCode,
            };

            // The returned list replaces whatever _mySiteUrlList held, so each call rebinds it to
            // the given domain code.
            _mySiteUrlList = LinkSiteApi.MySiteUrlList(mySiteUrlListRequestInfo);
        }

        /// <summary>
        /// 绑定请求数据
        /// </summary>
        /// <param name="requestType"></param>
        private void BindRequestData(string requestType)
        {
            // Data for any request type other than the one currently shown is dropped, so the
            // labels and grid only ever reflect the visible list.
            if (!GetCurrentRequestType().Equals(requestType))
            {
                return;
            }

            // The -1 values are sentinels: if requestType matches none of the five branches,
            // totalNum stays -1 and the grid and pager are left as they were.
            int totalNum = -1, otherNum = -1, rowCount = 0;

            #region 申请加入指定链接

            if (requestType == LinkReqType.RequestLinkApplyingSiteList)
            {
                // A null response or a null LinkList counts as empty, so both labels show 0 and
                // rowCount stays 0.
                if (_linkApplyingSiteInfo != null && _linkApplyingSiteInfo.LinkList != null)
                {
                    totalNum = _linkApplyingSiteInfo.TotalNum;
                    otherNum = _linkApplyingSiteInfo.OtherNum;
                    rowCount = _linkApplyingSiteInfo.LinkList.Count;
                }
                else
                {
                    otherNum = totalNum = 0;
                }

                // The receive and send lists share these two labels with their roles swapped. Here
                // TotalNum 12 and OtherNum 5 show receive 12 and send 5, while the send branch
                // below shows send 12 and receive 5.
                lblRecvLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.RecvLnkTotal, totalNum);
                lblSendLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.SendLnkTotal, otherNum);
            }
            else if (requestType == LinkReqType.RequestLinkSendApplyingSiteList)
            {
                if (_linkSendApplyingSiteInfo != null && _linkSendApplyingSiteInfo.LinkList != null)
                {
                    totalNum = _linkSendApplyingSiteInfo.TotalNum;
                    otherNum = _linkSendApplyingSiteInfo.OtherNum;
                    rowCount = _linkSendApplyingSiteInfo.LinkList.Count;
                }
                else
                {
                    otherNum = totalNum = 0;
                }

                lblSendLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.SendLnkTotal, totalNum);
                lblRecvLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.RecvLnkTotal, otherNum);
            }
            #endregion

            #region 申请同意交换

            else if (requestType == LinkReqType.RequestLinkAgreeApplySiteList)
            {
                // The agree and agreed lists pair their two labels the same way, with TotalNum and
                // OtherNum swapped between the two branches.
                if (_linkAgreeApplySiteInfo != null && _linkAgreeApplySiteInfo.LinkList != null)
                {
                    totalNum = _linkAgreeApplySiteInfo.TotalNum;
                    otherNum = _linkAgreeApplySiteInfo.OtherNum;
                    rowCount = _linkAgreeApplySiteInfo.LinkList.Count;
                }
                else
                {
                    otherNum = totalNum = 0;
                }

                lblAgreementLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.AgreementLnkTotal, totalNum);
                lblAgreedLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.AgreedLnkTotal, otherNum);
            }
            else if (requestType == LinkReqType.RequestLinkSendAgreeApplySiteList)
            {
                if (_linkSendAgreeApplySiteInfo != null && _linkSendAgreeApplySiteInfo.LinkList != null)
                {
                    totalNum = _linkSendAgreeApplySiteInfo.TotalNum;
                    otherNum = _linkSendAgreeApplySiteInfo.OtherNum;
                    rowCount = _linkSendAgreeApplySiteInfo.LinkList.Count;
                }
                else
                {
                    otherNum = totalNum = 0;
                }

                lblAgreedLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.AgreedLnkTotal, totalNum);
                lblAgreementLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.AgreementLnkTotal, otherNum);
            }
            #endregion

            #region 我的交换

            else if (requestType == LinkReqType.RequestLinkMyExchangeList)
            {
                // This response carries only one total and uses SiteList rather than LinkList, so
                // otherNum stays -1 and only the my-exchange label is updated.
                if (_linkMyExchangeInfo != null && _linkMyExchangeInfo.SiteList != null)
                {
                    totalNum = _linkMyExchangeInfo.TotalNum;
                    rowCount = _linkMyExchangeInfo.SiteList.Count;
                }
                else
                {
                    totalNum = 0;
                }

                lblMyExLnkTotalNum.Text = string.Format(LocalString.CountUsage, LocalString.MyExLnkTotal, totalNum);
            }
            #endregion

            // The grid gets the rows of the loaded page, while the pager gets the overall total.
            // For example, 35 total with 10 rows loaded gives a 10-row grid and a pager maximum of
            // 35.
            if (totalNum >= 0)
            {
                dgrdLinkList.RowCount = rowCount;
                ucpclPageBar.NMax = totalNum;
                ucpclPageBar.Bind(false);
                ucpclPageBar.Invalidate();
            }

            // Runs even when no branch matched, so the loading state is cleared on every call.
            dgrdLinkList.ClearSelection();
            dgrdLinkList.Loading = false;
        }

        #endregion

        #endregion

        #region 事件处理

        #region 交换操作

        /// <summary>
        /// 链接交换操作
        /// </summary>
        /// <param name="exchangeActionRequestInfo"></param>
        /// <param name="linkAgreeApplySiteItem"></param>
        private void LinkExchangeActionInvoke(LinkExchangeActionRequestInfo exchangeActionRequestInfo, LinkAgreeApplySiteItem linkAgreeApplySiteItem)
        {
            bool apiPostSuc = false;
            string errMsg = null;

            // The check runs before any API call, and the action is posted only when it returns
            // the passing status.
            LinkSiteCheckStatusEnum linkSiteCheckStatusEnum = SiteFriendLinkChecker.CheckLink(
                exchangeActionRequestInfo.SiteUrl,
                exchangeActionRequestInfo.OtherSiteUrl,
                exchangeActionRequestInfo.OtherKeyWord);

            if (LinkSiteCheckStatusEnum.检查网站索引与交换链和关键词通过 == linkSiteCheckStatusEnum)
            {
                apiPostSuc = LinkExchangeApi.LinkExchangeAction(exchangeActionRequestInfo, out errMsg);
            }

            // A failed check takes priority and shows NoticeCheckLinkFail followed by the status's
            // operation-tip description. If the check passed but the post failed, a generic
            // failure tip is shown, and errMsg is not displayed.
            if (LinkSiteCheckStatusEnum.检查网站索引与交换链和关键词通过 != linkSiteCheckStatusEnum)
            {
                MessageExUtil.ShowTips(string.Concat(LocalString.NoticeCheckLinkFail, linkSiteCheckStatusEnum.ToDescription(LinkSiteCheckStatusSubjectEnum.操作提示)));
            }
            else if (!apiPostSuc)
            {
                MessageExUtil.ShowTips(LocalString.NoticeExchangeFail);
            }
            else
            {
                // ReloadCurrentList is handed to the toast as a callback, so the list is refreshed
                // through the toast rather than directly here.
                ToastNotificationManager.Show(this, LocalString.NoticeExchangeSuccess, 1, new MethodInvoker(ReloadCurrentList));
            }

            // Reached after all three outcomes, so the operation controls and the item's
            // IsProcessing flag are reset whether the exchange succeeded or not.
            SetOperationEnabled(true);
            linkAgreeApplySiteItem.IsProcessing = false;
        }

        #endregion

        #endregion
    }
}
