/*
 * Handles link-exchange actions in the LnkList control's grid: clicks on an exchange cell, the
 * context menu's enable rules, and two methods that post a link action to the API. The two submit
 * methods build a LinkExchangeActionRequestInfo, disable the filter bar, and pass InvokeCursor two
 * delegates. The first delegate calls LinkExchangeAction.Action and records success or an error
 * message in locals it shares with the second. The second delegate then updates or reloads the
 * grid and shows any error. IsRowOutOfList guards both the cell-click handler and the menu handler
 * by checking the row index against the data list behind the current list name.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Framework = Lorvarix.LinkExchange.Common.Framework;
    using WinCommon.FormHelper;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.LinkExchange.Forms;
    using Lorvarix.Data.DAL.LinkExchange;
    using Lorvarix.Data.Model.LinkExchange;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.Data.Model.LinkExchange.ApiRequest;
    using Lorvarix.LinkExchange.Core.Api.LinkExchange;
    using Lorvarix.LinkExchange.Core.Api.LinkExchange.Api;
    using Lorvarix.LinkExchange.Core.Global.WebConfigSetting;
    using Lorvarix.LinkExchange.Core.Response;
    using Lorvarix.LinkExchange.Core.Global;
    using Lorvarix.LinkExchange.Core.Constant.WebConfig;

    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        /// Posts action code -5 for one of the user's exchange items, copying its id, title and
        /// weight fields into the request; the user id comes from the in-memory session user. On
        /// success only that row is redrawn, while on failure the whole panel is reloaded and an
        /// error is shown.
        /// </summary>
        private void SubmitExchangeItemAction(LinkMyExchangeItem linkInfo)
        {
            LinkExchangeActionRequestInfo exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();
            exchangeActionRequestInfo.LinkId = linkInfo.Id;
            exchangeActionRequestInfo.TipTitle = linkInfo.Title;
            exchangeActionRequestInfo.AddCallTime = false;
            exchangeActionRequestInfo.UserId = Framework.MemUser.Instance.UserId;
            exchangeActionRequestInfo.AvgWeight = linkInfo.AvgWeight;
            exchangeActionRequestInfo.LastExchangeLink = linkInfo.LastExchangeLink;
            exchangeActionRequestInfo.Weight = linkInfo.Weight;
            exchangeActionRequestInfo.LinkExchangeActionEnum = -5;
            // Both delegates below capture apiPostSuc and errMsg, so the completion delegate sees
            // what the API delegate set; they start as failure and empty, so a call that never
            // sets them counts as failed.
            bool apiPostSuc = false;
            string errMsg = string.Empty;
            // The filter bar stays disabled from here; neither submit method re-enables it itself.
            this.SetFilterBarEnabled(false);
            this.InvokeCursor(new AsyncMethodInvokeHelper(delegate
            {
                try
                {
                    apiPostSuc = new LinkExchangeAction().Action(exchangeActionRequestInfo);
                }
                catch (ApiException apiEx)
                {
                    // API errors go to the shared exception handler and their message is kept for
                    // the dialog; any other exception is written to the error log with the user id
                    // and link title instead.
                    Framework.ExceptionHandler.Instance.OnException(apiEx.Message);
                    errMsg = apiEx.Message;
                }
                catch (Exception ex)
                {
                    Framework.ProductList.Instance.SaveErrorLog(exchangeActionRequestInfo, "操作链接错误: userid=" + exchangeActionRequestInfo.UserId + " linkinfo=" + linkInfo.Title + " msg=" + ex.Message);
                    errMsg = ex.Message;
                }
            }, delegate
            {
                // Success refreshes only this row, passing the item's current audit icon index.
                if (apiPostSuc)
                {
                    this.UpdateGridViewRow(linkInfo, linkInfo.AuditStatusIconIndex);
                }
                else
                {
                    // Failure reloads the panel, then shows errMsg, or a fixed localized text when
                    // Action returned false without throwing.
                    this.FillCurrentPanel(true);
                    if (string.IsNullOrEmpty(errMsg))
                    {
                        FormHelper.ShowMessageBox(I18N.Instance.__("加入删除队列失败"));
                    }
                    else
                    {
                        FormHelper.ShowMessageBox(errMsg);
                    }
                }
            }, this));
        }

        /// <summary>
        /// Same flow as SubmitExchangeItemAction, but with action code -3 and separate field values
        /// instead of an item, and the panel is reloaded after both success and failure.
        /// </summary>
        private void SubmitLinkAction(int linkId, string title, string rowTitle, string lastLink, string avgWeight, string weight)
        {
            LinkExchangeActionRequestInfo exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();
            exchangeActionRequestInfo.LinkId = linkId;
            exchangeActionRequestInfo.TipTitle = title;
            exchangeActionRequestInfo.AddCallTime = false;
            exchangeActionRequestInfo.UserId = Framework.MemUser.Instance.UserId;
            exchangeActionRequestInfo.LinkExchangeActionEnum = -3;
            exchangeActionRequestInfo.Weight = weight;
            exchangeActionRequestInfo.AvgWeight = avgWeight;
            exchangeActionRequestInfo.LastExchangeLink = lastLink;
            bool apiPostSuc = false;
            string errMsg = string.Empty;
            this.SetFilterBarEnabled(false);
            this.InvokeCursor(new AsyncMethodInvokeHelper(delegate
            {
                try
                {
                    apiPostSuc = new LinkExchangeAction().Action(exchangeActionRequestInfo);
                }
                catch (ApiException apiEx)
                {
                    Framework.ExceptionHandler.Instance.OnException(apiEx.Message);
                    errMsg = apiEx.Message;
                }
                catch (Exception ex)
                {
                    // Unlike the item version, this log text carries only the user id and the
                    // exception message.
                    Framework.ProductList.Instance.SaveErrorLog(exchangeActionRequestInfo, "操作链接错误:userid=" + exchangeActionRequestInfo.UserId + " err=" + ex.Message);
                    errMsg = ex.Message;
                }
            }, delegate
            {
                if (!apiPostSuc)
                {
                    if (string.IsNullOrEmpty(errMsg))
                    {
                        FormHelper.ShowMessageBox(I18N.Instance.__("加入删除队列失败"));
                    }
                    else
                    {
                        FormHelper.ShowMessageBox(errMsg);
                    }
                }

                // Runs after the error check on success as well as failure.
                this.FillCurrentPanel(true);

            }, this));
        }

        /// <summary>
        /// wOSH51Wdbd is the only control toggled; callers pass false before an API request.
        /// </summary>
        private void SetFilterBarEnabled(bool enable)
        {
            this.wOSH51Wdbd.Enabled = enable;
        }

        /// <summary>
        /// Acts only in the ApplyPageSaveOne list and only on a column whose Tag is the Exchange
        /// command; the left half of the cell deletes after a confirmation, and the right half asks
        /// for a keyword and exchanges.
        /// </summary>
        private void lnkDataGridView_CellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string listName = this.GetCurrentListName();
            // Checked first, so header clicks (row index -1) and rows beyond the loaded list
            // return before any list is indexed.
            if (this.IsRowOutOfList(listName, e.RowIndex))
            {
                return;
            }
            if (listName != ImageListActionEnum.ApplyPageSaveOne.ToString())
            {
                return;
            }

            LinkApplyingSiteItem sourceLink = this.DkVYPgip8O.LinkList[e.RowIndex];
            // The column Tag must hold a string command name; the cast throws on a tag of another
            // type.
            string cmd = (string)this.BmMYpFtyPu.Columns[e.ColumnIndex].Tag;
            if (cmd != ImageListActionEnum.Exchange.ToString())
            {
                return;
            }

            Rectangle rect = this.BmMYpFtyPu.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // e.X is relative to the cell and is compared with half its displayed width using
            // integer division: for a 121-pixel cell the split is at 60, so X = 59 takes the
            // delete branch and X = 60 the exchange branch.
            if (e.X < rect.Width / 2)
            {
                // Answering No cancels; otherwise DoDelete receives the row item with false as its
                // second argument.
                if (DialogResult.No == FormHelper.ShowMessageBox("确认执行此操作吗？\r\n添加之后，您将拥有额外的一个爱站外链名额，而且你将获得交换链接的目标网站的外链资格"))
                {
                    return;
                }
                this.DoDelete(sourceLink, false);
            }
            else
            {
                AgreeLinkExchange_SelectKeyWord selectKeyWordPage = new AgreeLinkExchange_SelectKeyWord();
                selectKeyWordPage.SiteUrl = sourceLink.Url;
                selectKeyWordPage.ShowDialog();
                // An empty keyword cancels the exchange; otherwise the keyword is stored on the
                // row item before DoExchange is called.
                if (string.IsNullOrEmpty(selectKeyWordPage.KeyWord))
                {
                    return;
                }
                sourceLink.KeyWord = selectKeyWordPage.KeyWord;
                this.DoExchange(sourceLink);
            }
        }

        /// <summary>
        /// Returns true when the row index cannot be used for the list named by listName: a
        /// negative index, a missing or empty backing list, or an index past the end. Each list
        /// name maps to its own field; ShareSiteAdd reads SiteList, and the others read LinkList.
        /// </summary>
        private bool IsRowOutOfList(string listName, int rowIndex)
        {
            if (rowIndex < 0)
            {
                return true;
            }

            if (listName == ImageListActionEnum.ApplyPageAdd.ToString())
            {
                if (this.e97YTl7fil == null || this.e97YTl7fil.LinkList == null || this.e97YTl7fil.LinkList.Count <= 0)
                {
                    return true;
                }
                if (this.e97YTl7fil.LinkList.Count >= rowIndex)
                {
                    return false;
                }
                return true;
            }
            if (listName == ImageListActionEnum.ApplyPageSaveOne.ToString())
            {
                if (this.DkVYPgip8O == null || this.DkVYPgip8O.LinkList == null || this.DkVYPgip8O.LinkList.Count <= 0)
                {
                    return true;
                }
                // Here the index must be strictly less than Count, so with 3 items rows 0 to 2
                // pass and row 3 is out.
                if (this.DkVYPgip8O.LinkList.Count > rowIndex)
                {
                    return false;
                }
                return true;
            }
            if (listName == ImageListActionEnum.MyPageAdd.ToString())
            {
                if (this.pmWYFDCcKc == null || this.pmWYFDCcKc.LinkList == null || this.pmWYFDCcKc.LinkList.Count <= 0)
                {
                    return true;
                }
                if (this.pmWYFDCcKc.LinkList.Count >= rowIndex)
                {
                    return false;
                }
                return true;
            }
            if (listName == ImageListActionEnum.MyShareSiteAdd.ToString())
            {
                if (this.FFyYg1gJxf == null || this.FFyYg1gJxf.LinkList == null || this.FFyYg1gJxf.LinkList.Count <= 0)
                {
                    return true;
                }
                if (this.FFyYg1gJxf.LinkList.Count >= rowIndex)
                {
                    return false;
                }
                return true;
            }
            if (listName == ImageListActionEnum.ShareSiteAdd.ToString())
            {
                if (this.uZsYZwf0gF == null || this.uZsYZwf0gF.SiteList == null || this.uZsYZwf0gF.SiteList.Count <= 0)
                {
                    return true;
                }
                if (this.uZsYZwf0gF.SiteList.Count > rowIndex)
                {
                    return false;
                }
                return true;
            }
            // Any list name not matched above is treated as in range.
            return false;
        }

        /// <summary>
        /// Sets menu item states each time the context menu opens: first a baseline from whether
        /// any row is selected, then per-list overrides for the selected row.
        /// </summary>
        private void commonMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            bool hasSelection = this.BmMYpFtyPu.SelectedRows.Count > 0;

            for (int i = 0; i < this.uPhYDr03bl.Items.Count; i++)
            {
                ToolStripItem menuItem = this.uPhYDr03bl.Items[i];
                // Every item starts enabled only when a row is selected; the checks below can then
                // switch some back on.
                menuItem.Enabled = hasSelection;
                string commandName = (string)menuItem.Tag;

                // With an empty grid only Refresh is forced on; with rows present, Agree, Refresh
                // and Delete are enabled even without a selection.
                if (this.BmMYpFtyPu.Rows.Count <= 0)
                {
                    if (commandName == ImageListActionEnum.Refresh.ToString())
                    {
                        menuItem.Enabled = true;
                    }
                }
                else if (commandName == ImageListActionEnum.Agree.ToString() || commandName == ImageListActionEnum.Refresh.ToString() || commandName == ImageListActionEnum.Delete.ToString())
                {
                    menuItem.Enabled = true;
                }
            }

            // Without a selection the baseline stands and no row data is read.
            if (!hasSelection)
            {
                return;
            }

            string listName = this.GetCurrentListName();
            // Only the first selected row decides the list-specific states.
            int rowIndex = this.BmMYpFtyPu.SelectedRows[0].Index;
            if (this.IsRowOutOfList(listName, rowIndex))
            {
                return;
            }

            if (listName == ImageListActionEnum.MyPageAdd.ToString() || listName == ImageListActionEnum.MyShareSiteAdd.ToString())
            {
                // Agree is looked up by item name here, while the loop above matched items by Tag.
                this.uPhYDr03bl.Items["tsmiAgree"].Enabled = true;
            }
            else if (listName == ImageListActionEnum.ShareSiteAdd.ToString())
            {
                LinkMyExchangeItem linkMyExchangeItem = this.uZsYZwf0gF.SiteList[rowIndex];
                // A Status of -2 enables Recover and the exchange switch and disables Pause; any
                // other status disables Recover and enables Pause, and the switch is enabled only
                // when ExchangeState is not ExchangeOn.
                if (linkMyExchangeItem.Status == -2)
                {
                    this.uPhYDr03bl.Items["tsmiRecover"].Enabled = true;
                    this.uPhYDr03bl.Items["tsmiExchangeSwitch"].Enabled = true;
                    this.uPhYDr03bl.Items["tsmiPause"].Enabled = false;
                }
                else
                {
                    this.uPhYDr03bl.Items["tsmiRecover"].Enabled = false;
                    this.uPhYDr03bl.Items["tsmiExchangeSwitch"].Enabled = !(linkMyExchangeItem.ExchangeState == Convert.ToInt32(LinkSiteCheckStatusEnum.ExchangeOn));
                    this.uPhYDr03bl.Items["tsmiPause"].Enabled = true;
                }
            }
        }
    }
}
