/*
 * Handles a cell click in the grid by choosing, from the string returned by GetCurrentTabType and from
 * the clicked column, which action runs on the clicked row's item. It also fills a
 * LinkExchangeActionRequestInfo for the actions that post to the service. dataGridView_CellContentClick uses the row
 * index from e.RowIndex to index one of four lists (applyingSiteResponse, agreeApplyResponse, agreeApplyResponse2
 * or myExchangeResponse), so the grid rows must stay in step with the list that branch reads. ReportLinkUp,
 * AgreeApply, AgreeApplyWithKeyword and CancelApply each fill a new request on their own state object, reset
 * errMsg and apiPostSuc, and call SetPageTurnerFilterState(false). Each then hands two delegates of that state
 * object, with this control, to an AsyncMethodInvokeHelper and starts it.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model;
using WinCommon;
using WinCommon.FormHelper;

// ReSharper disable CheckNamespace
namespace Lorvarix.LinkExchange.UserControls
// ReSharper restore CheckNamespace
{
    // ReSharper disable once InconsistentNaming
    public partial class LnkList : UserControl, IMainFunction
    {
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // ctrMsg is read once and compared against each keyed string in turn; the first match
            // decides both the list the row index reads from and the item type.
            string ctrMsg = GetCurrentTabType();
            // IsRowIndexOutOfRange sees ctrMsg and the row index before any list is touched; when it returns
            // true, nothing runs for this click.
            if (IsRowIndexOutOfRange(ctrMsg, e.RowIndex))
            {
                return;
            }

            if ((ctrMsg == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6292)))
            {
                // The row index goes straight into the list with no range test here, so it must be
                // a valid position in applyingSiteResponse.LinkList.
                LinkApplyingSiteItem curItem = applyingSiteResponse.LinkList[e.RowIndex];
                // colName is read from dataGridView at the column index given by
                // e.ColumnIndex; in this branch only one keyed column carries on, and
                // every other column returns.
                string colName = dataGridView.Columns[e.ColumnIndex].Name;
                if (!(colName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5914)))
                {
                    return;
                }

                // A null item stops the click before the user is asked anything.
                if ((curItem == null))
                {
                    return;
                }

                // Only DialogResult.No stops here, so any other answer, such as Yes or Cancel,
                // goes on to post.
                if (DialogResult.No == MessageExUtil.ShowYesNoAndTips(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6704)))
                {
                    return;
                }

                // CancelApply receives the row index as well as two values of curItem, and reads
                // the same row of applyingSiteResponse.LinkList again for the remaining fields.
                CancelApply(e.RowIndex, curItem.ID, curItem.ExchangeID);
            }
            else if ((ctrMsg == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6298)))
            {
                // url starts as a keyed string and is used only in the first column case, where it
                // is joined with a value of the item.
                string url = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6728);
                LinkAgreeApplySiteItem curItem = agreeApplyResponse.LinkList[e.RowIndex];
                string colName = dataGridView.Columns[e.ColumnIndex].Name;

                if ((colName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6138)))
                {
                    // The same IsNullOrEmpty test on curItem.OtherQQ guards every use of that
                    // value in this handler; an empty value means nothing is opened.
                    if (string.IsNullOrEmpty(curItem.OtherQQ))
                    {
                        return;
                    }

                    url = string.Concat(url, curItem.OtherQQ);
                    CommonMenuItemMethod.OpenSite(url);
                }
                else if ((colName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5914)))
                {
                    // An item already being processed is left untouched; otherwise ReportLinkUp
                    // builds the request and starts the post.
                    if (curItem.Processing)
                    {
                        return;
                    }

                    ReportLinkUp(curItem);
                }
            }
            else if ((ctrMsg == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6304)))
            {
                // This branch uses the same item type as the one above but reads agreeApplyResponse2, and
                // only one keyed column acts.
                LinkAgreeApplySiteItem curItem = agreeApplyResponse2.LinkList[e.RowIndex];
                string colName = dataGridView.Columns[e.ColumnIndex].Name;

                if (!(colName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6138)))
                {
                    return;
                }

                if (string.IsNullOrEmpty(curItem.OtherQQ))
                {
                    return;
                }

                CommonMenuItemMethod.CopyQQ(curItem.OtherQQ);
            }
            else if ((ctrMsg == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(4342)))
            {
                // url starts empty, and only the first two keyed columns assign it, so the third,
                // fourth and any unmatched column reach the final test with it unchanged.
                string url = string.Empty;
                LinkMyExchangeItem curItem = myExchangeResponse.SiteList[e.RowIndex];
                string colName = dataGridView.Columns[e.ColumnIndex].Name;

                // The first two columns take url from the item without any check; the test at the
                // end is the only guard on it.
                if ((colName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5942)))
                {
                    url = curItem.MyUrl;
                }
                else if ((colName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5964)))
                {
                    url = curItem.OtherSiteUrl;
                }
                else if ((colName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6138)))
                {
                    if (!string.IsNullOrEmpty(curItem.OtherQQ))
                    {
                        CommonMenuItemMethod.CopyQQ(curItem.OtherQQ);
                    }
                }
                else if ((colName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2744)))
                {
                    // This acts only when the status is exactly -2 and the reason is not empty; for
                    // example, a status of 0 does nothing.
                    if (-2 == curItem.Status && !string.IsNullOrEmpty(curItem.Reason))
                    {
                        MessageBox.Show(string.Concat(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6642), curItem.Reason), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6628));
                    }
                }

                // Only a non-empty url is opened.
                if (url.Length > 0)
                {
                    CommonMenuItemMethod.OpenSite(url);
                }
            }
        }

        private void ReportLinkUp(LinkAgreeApplySiteItem item)
        {
            // The state object carries the request, the item, errMsg, apiPostSuc and a status; its
            // PostAction and ShowResult are the two delegates given to the helper.
            LnkList.LinkUpState state = new LnkList.LinkUpState();
            state.owner = this;
            state.linkAgreeApplySiteItem = item;

            state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();
            // Request fields are copied from the item one at a time, using the same setters the
            // other three builders use for the same fields.
            state.exchangeActionRequestInfo.ID = state.linkAgreeApplySiteItem.ID;
            state.exchangeActionRequestInfo.ExchangeID = state.linkAgreeApplySiteItem.ExchangeID;
            state.exchangeActionRequestInfo.UserID = state.linkAgreeApplySiteItem.UserID;
            state.exchangeActionRequestInfo.OtherSiteUrl = state.linkAgreeApplySiteItem.OtherSiteUrl;
            // ActionType is 2 here, 0 in AgreeApply, 1 in AgreeApplyWithKeyword and -1 in
            // CancelApply.
            state.exchangeActionRequestInfo.ActionType = 2;
            state.exchangeActionRequestInfo.MyKeyWord = state.linkAgreeApplySiteItem.MyKeyWord;
            state.exchangeActionRequestInfo.OtherKeyWord = state.linkAgreeApplySiteItem.OtherKeyWord;
            state.exchangeActionRequestInfo.OtherUserID = state.linkAgreeApplySiteItem.OtherUserID;
            state.exchangeActionRequestInfo.SiteUrl = state.linkAgreeApplySiteItem.SiteUrl;

            // errMsg and apiPostSuc are reset so each post starts from an empty message and a
            // false flag.
            state.errMsg = string.Empty;
            state.apiPostSuc = false;
            // All four builders call SetPageTurnerFilterState(false) before the helper is created.
            SetPageTurnerFilterState(false);

            // Only this builder changes the item before the helper starts, through
            // LinkUpState.SetProcessing(item, true), and only it sets linkSiteCheckStatusEnum on its
            // state.
            LinkUpState.SetProcessing(state.linkAgreeApplySiteItem, true);
            state.linkSiteCheckStatusEnum = LinkSiteCheckStatusEnum.SUCCESS;

            AsyncMethodInvokeHelper invokeHelper = new AsyncMethodInvokeHelper(new MethodInvoker(state.PostAction), new MethodInvoker(state.ShowResult), this);
            invokeHelper.Start();
        }

        private void AgreeApply(LinkApplyingSiteItem item, bool isAuto)
        {
            // isAuto goes into IsAuto, which AgreeApplyWithKeyword always sets to false.
            SubmitRequestState state = new SubmitRequestState();
            state.owner = this;
            state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();

            state.exchangeActionRequestInfo.ID = item.ID;
            state.exchangeActionRequestInfo.ExchangeID = item.ExchangeID;
            state.exchangeActionRequestInfo.IsAuto = isAuto;
            // This value comes from LoginInfo.CurrentUser.UserID rather than from
            // the item, unlike ReportLinkUp, which takes it from the item.
            state.exchangeActionRequestInfo.UserID = LoginInfo.CurrentUser.UserID;
            state.exchangeActionRequestInfo.OtherSiteUrl = item.OtherSiteUrl;
            state.exchangeActionRequestInfo.SiteUrl = item.SiteUrl;
            state.exchangeActionRequestInfo.OtherUserID = item.OtherUserID;
            state.exchangeActionRequestInfo.KeyWord = item.OtherKeyWord;
            state.exchangeActionRequestInfo.ActionType = 0;

            state.errMsg = string.Empty;
            state.apiPostSuc = false;
            SetPageTurnerFilterState(false);

            // The helper receives state.PostAction, state.ShowResult and this control.
            AsyncMethodInvokeHelper invokeHelper = new AsyncMethodInvokeHelper(new MethodInvoker(state.PostAction), new MethodInvoker(state.ShowResult), this);
            invokeHelper.Start();
        }

        private void AgreeApplyWithKeyword(LinkApplyingSiteItem item)
        {
            ModifyUrlState state = new ModifyUrlState();
            state.owner = this;
            state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();

            state.exchangeActionRequestInfo.ID = item.ID;
            // Fixed to false here, while AgreeApply passes its caller's flag.
            state.exchangeActionRequestInfo.IsAuto = false;
            state.exchangeActionRequestInfo.UserID = LoginInfo.CurrentUser.UserID;
            state.exchangeActionRequestInfo.ExchangeID = item.ExchangeID;
            state.exchangeActionRequestInfo.ActionType = 1;
            state.exchangeActionRequestInfo.MyKeyWord = item.MyKeyWord;
            state.exchangeActionRequestInfo.OtherKeyWord = item.OtherKeyWord;
            state.exchangeActionRequestInfo.KeyWord = item.KeyWord;
            state.exchangeActionRequestInfo.OtherUserID = item.OtherUserID;
            state.exchangeActionRequestInfo.OtherSiteUrl = item.OtherSiteUrl;
            state.exchangeActionRequestInfo.SiteUrl = item.SiteUrl;

            state.errMsg = string.Empty;
            state.apiPostSuc = false;
            SetPageTurnerFilterState(false);

            // The helper receives state.PostAction, state.ShowResult and this control.
            AsyncMethodInvokeHelper invokeHelper = new AsyncMethodInvokeHelper(new MethodInvoker(state.PostAction), new MethodInvoker(state.ShowResult), this);
            invokeHelper.Start();
        }

        private void CancelApply(int rowIndex, int catId, string siteUrl)
        {
            try
            {
                // Only this builder wraps its work in try; an exception while filling the request
                // or starting the helper is reported and not rethrown.
                PushLinkState state = new PushLinkState();
                state.owner = this;

                state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();
                state.exchangeActionRequestInfo.ID = catId;
                state.exchangeActionRequestInfo.ExchangeID = siteUrl;
                // The item is read again by rowIndex, so rowIndex must point at the same row of
                // applyingSiteResponse.LinkList that the caller used.
                state.exchangeActionRequestInfo.OtherSiteUrl = applyingSiteResponse.LinkList[rowIndex].OtherSiteUrl;
                state.exchangeActionRequestInfo.OtherUserID = applyingSiteResponse.LinkList[rowIndex].OtherUserID;
                state.exchangeActionRequestInfo.UserID = LoginInfo.CurrentUser.UserID;

                // state.siteUrl comes from the item and is separate from the siteUrl parameter,
                // which goes into ExchangeID.
                state.siteUrl = applyingSiteResponse.LinkList[rowIndex].SiteUrl;
                state.exchangeActionRequestInfo.SiteUrl = state.siteUrl;
                state.exchangeActionRequestInfo.ActionType = -1;

                state.errMsg = string.Empty;
                state.apiPostSuc = false;
                SetPageTurnerFilterState(false);

                AsyncMethodInvokeHelper invokeHelper = new AsyncMethodInvokeHelper(new MethodInvoker(state.PostAction), new MethodInvoker(state.ShowResult), this);
                invokeHelper.Start();
            }
            catch (Exception ex)
            {
                // The message is a keyed string followed by ex.Message.
                MessageExUtil.ShowError(string.Concat(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6836), ex.Message));
            }
        }
    }
}
