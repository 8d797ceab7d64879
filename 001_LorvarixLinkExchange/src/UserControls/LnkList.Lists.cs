/*
 * Drives the exchange list page. A virtual grid is filled from the response list of the selected
 * tab, whose type GetCurrentTabType returns for comparison with Key strings. LoadTabData fetches
 * one page on a worker, then sets the row count, and the grid asks CellValueNeeded for each
 * visible cell. Agreed applications are also queued under syncRoot for the thread that InitData
 * starts. The row menu and the state classes act on the current tab's row item and reload the tab
 * after a successful change. Column names come from InitData, which copies each caption into Name,
 * so IsColumn and GetSortColumnName match captions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 交换列表: the parts no piece held: the start of the page, the loads of the four
    /// application tabs, the grid's cell values and formatting, the row menu, and the link-check
    /// and auto-agree hooks the pieces name.
    /// </summary>
    public partial class LnkList
    {
        private string tabName;

        /// <summary>The main window's tab this list serves; keeps only that tab's pages.</summary>
        public string TabName
        {
            get { return tabName; }
            set
            {
                tabName = value;
                // Every assignment runs FunSelect, even when the value has not changed.
                FunSelect(value);
            }
        }

        /// <summary>
        /// All tab keys compared in this class come from this lookup by index.
        /// </summary>
        private static string Key(int index)
        {
            return R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(index);
        }

        /// <summary>
        /// The first load: column captions and names (the code compares column names with the
        /// same string-table entries the captions come from), the own sites, the link check and
        /// the auto-agree loop.
        /// </summary>
        private void InitData()
        {
            // Captions must be set before the loop copies each caption into Name. In the other
            // order, the names would take the captions that were there before SetColumnHeaderTexts
            // ran.
            SetColumnHeaderTexts();
            foreach (DataGridViewColumn column in new DataGridViewColumn[] { textColumn1, textColumn2, textColumn3, textColumn4, textColumn5, textColumn6, textColumn7, textColumn8, textColumn9, textColumn10, textColumn11, textColumn12, textColumn13, textColumn14, textColumn15, textColumn16, textColumn17, textColumn18, textColumn19, textColumn20, textColumn21, linkColumn1, linkColumn2 })
            {
                column.Name = column.HeaderText;
            }
            linkColumn2.Tag = ColumnTagAction;
            // The first tab's columns and list, as a selection of it would set them.
            tabControl_Selected(tabControl, new TabControlEventArgs(tabControl.SelectedTab, tabControl.SelectedIndex, TabControlAction.Selected));
            LinkMySiteUrlList();
            InitLinkCheck();
            // IsBackground lets the process end while this loop is still running.
            thirdWorkerThread = new Thread(AutoAgreeThreadMain) { IsBackground = true };
            thirdWorkerThread.Start();
        }

        /// <summary>
        /// Loads one page of the tab named by key. Key(4342) goes to LinkMyExchange. Every other
        /// key builds a paged request, calls the service on a worker and fills the grid when the
        /// call returns.
        /// </summary>
        private void LoadTabData(bool reload, string key)
        {
            // This key is handed to LinkMyExchange with the reload flag, and the paging and
            // request built below are not used for it.
            if (key == Key(4342))
            {
                LinkMyExchange(reload, key);
                return;
            }
            // A reload starts again at page 1. Otherwise the current page is kept, as when a row
            // change reloads with false.
            if (reload)
            {
                pageControl.PageCurrent = 1;
            }
            LinkSiteRequestInfo request = GetApplyRequest;
            request.UserID = UserID;
            request.RequestType = key;
            // This is the zero-based offset of the page: page 3 with a page size of 20 gives (3 -
            // 1) * 20 = 40.
            request.StartIndex = (pageControl.PageCurrent - 1) * pageControl.PageSize;
            request.PageSize = pageControl.PageSize;
            // Index 0 of the filter and any index past the list leave SiteUrl as GetApplyRequest
            // returned it. For example, index 2 with four own sites sends the third site's
            // address.
            if (mySiteUrlList != null && filterBar.SelectedSiteIndex > 0 && filterBar.SelectedSiteIndex < mySiteUrlList.Count)
            {
                request.SiteUrl = mySiteUrlList[filterBar.SelectedSiteIndex].SiteUrl;
            }
            // The grid shows its loading state, and paging and filtering stay disabled until the
            // finishing delegate re-enables them.
            dataGridView.Loading = true;
            SetPageTurnerFilterState(false);
            // These are set by the worker delegate and read by the finishing one, which sizes the
            // grid and the pager from them.
            int total = 0;
            int count = 0;
            new AsyncMethodInvokeHelper(() =>
            {
                // Key(6292) and Key(6286) share one service call and differ only in which field
                // stores the result. A null response is replaced by a new, empty response object.
                if (key == Key(6292) || key == Key(6286))
                {
                    var response = LinkExchangeApi.GetApplyingSiteList(request) ?? new LinkApplyingSiteReponseInfo();
                    if (key == Key(6292)) applyingSiteResponse = response; else applyingSiteResponse2 = response;
                    total = response.TotalNum;
                    count = response.LinkList.Count;
                }
                else
                {
                    // Every other key uses the agreed list. Key(6298) stores into
                    // agreeApplyResponse, and any other key stores into agreeApplyResponse2.
                    var response = LinkExchangeApi.GetAgreeApplySiteList(request) ?? new LinkAgreeApplySiteResponseInfo();
                    if (key == Key(6298)) agreeApplyResponse = response; else agreeApplyResponse2 = response;
                    total = response.TotalNum;
                    count = response.LinkList.Count;
                    // The agreed exchanges go to the auto-agree loop, which checks their links.
                    lock (syncRoot)
                    {
                        // Each load enqueues all rows of the page, so a reloaded page enqueues its
                        // rows again. The queue is written only inside the syncRoot lock.
                        response.LinkList.ForEach(agreeApplyQueue.Enqueue);
                    }
                }
            }, () =>
            {
                // Setting RowCount makes the virtual grid ask CellValueNeeded for the visible
                // cells. Invalidate also redraws rows whose count did not change.
                dataGridView.RowCount = count;
                dataGridView.Invalidate();
                // The pager gets the service's total across all pages, while the grid gets only
                // this page's count.
                pageControl.NMax = total;
                pageControl.Bind(false);
                dataGridView.Loading = false;
                SetPageTurnerFilterState(true);
            }, this).Start();
        }

        private void LoadSiteList(bool reload)
        {
            LoadCurrentTab(reload);
        }

        /// <summary>The own sites follow the site type; their list then reloads the tab.</summary>
        private void ChangeSiteType()
        {
            LinkMySiteUrlList();
        }

        /// <summary>
        /// True reloads the tab from page 1. False only empties the grid and leaves the stored
        /// responses as they are.
        /// </summary>
        private void DataStatusView(bool load)
        {
            if (load)
            {
                LoadCurrentTab(true);
            }
            else
            {
                dataGridView.RowCount = 0;
            }
        }

        private void ShowCheckInfoPanel(bool show)
        {
            label2.Visible = show;
        }

        private void UpdateMyLinkTabControlByOperate()
        {
            LoadCurrentTab(true);
        }

        /// <summary>Only the finished exchanges stay: that tab is shown.</summary>
        private void PrepareSingleFunction()
        {
            tabControl.SelectedTab = tabPage5;
        }

        private void linkSiteCheckController_PropertyChanged(LinkSiteCheckResponseInfo response)
        {
            BindSiteWebData(response);
        }

        private void LnkList_PrintStatus(string status)
        {
            // Status can arrive from another thread. BeginInvoke posts SetTipText to the UI thread
            // without waiting, and it needs a created handle, which is why the check comes first.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new Action<string>(SetTipText), status);
            }
        }

        #region 单元格

        /// <summary>The cell values of the virtual grid, from the list of the selected tab.</summary>
        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            string key = GetCurrentTabType();
            // This guards the list lookups below. When it returns true, the cell gets no value.
            if (IsRowIndexOutOfRange(key, e.RowIndex))
            {
                return;
            }
            DataGridViewColumn column = dataGridView.Columns[e.ColumnIndex];
            if (key == Key(6292) || key == Key(6286))
            {
                LinkApplyingSiteItem item = (key == Key(6292) ? applyingSiteResponse : applyingSiteResponse2).LinkList[e.RowIndex];
                // Columns not named in this chain get null. The action text depends on the tab:
                // cancelling for Key(6292), and agree or keyword-pick agree for Key(6286).
                e.Value = column == textColumn1 ? item.SiteUrl
                    : column == textColumn3 ? item.OtherSiteUrl
                    : column == textColumn5 ? item.ApplyTime.ToString("yyyy-MM-dd HH:mm")
                    : column == textColumn6 ? item.ExchangeType
                    : column == textColumn7 ? item.UserCredit.ToString()
                    : column == textColumn9 ? item.Status
                    : column == linkColumn2 ? (key == Key(6292) ? "取消申请" : "同意 | 选词同意")
                    : (object)null;
            }
            else if (key == Key(6298) || key == Key(6304))
            {
                LinkAgreeApplySiteItem item = (key == Key(6298) ? agreeApplyResponse : agreeApplyResponse2).LinkList[e.RowIndex];
                // Site cells append the keyword in brackets, and a countdown of 5 reads "5小时". A
                // row being processed shows "处理中" instead of its status. Only Key(6298) rows get
                // the "已上链" action text.
                e.Value = column == textColumn2 ? item.SiteUrl + " [" + item.MyKeyWord + "]"
                    : column == textColumn4 ? item.OtherSiteUrl + " [" + item.OtherKeyWord + "]"
                    : column == textColumn6 ? item.ExchangeType
                    : column == textColumn8 ? item.CountDown + "小时"
                    : column == textColumn9 ? (item.Processing ? "处理中" : item.Status)
                    : column == linkColumn1 ? item.OtherQQ
                    : column == linkColumn2 ? (key == Key(6298) ? "已上链" : "")
                    : (object)null;
            }
            else
            {
                LinkMyExchangeItem item = myExchangeResponse.SiteList[e.RowIndex];
                // Status -2 takes precedence over a running check, which takes precedence over the
                // last check's result. A LastCheckTime of DateTime.MinValue is shown as empty.
                e.Value = column == textColumn2 ? item.MyUrl
                    : column == textColumn4 ? item.OtherSiteUrl
                    : column == textColumn9 ? (item.Status == -2 ? "已撤销" : item.IsChecking ? "检查中" : LinkSiteCheckStatus.GetStatusName(item.CheckStatus, LinkSiteCheckStatusSubjectEnum.Other))
                    : column == textColumn12 ? item.MyKeyWord
                    : column == textColumn13 ? item.OtherKeyWord
                    : column == textColumn20 ? (item.LastCheckTime == DateTime.MinValue ? "" : item.LastCheckTime.ToString("yyyy-MM-dd HH:mm"))
                    : column == textColumn21 ? item.ExchangeTime
                    : column == linkColumn1 ? item.OtherQQ
                    : (object)null;
            }
        }

        /// <summary>The column whose header shows a sort glyph, "" when none does.</summary>
        private string GetSortColumnName()
        {
            // Only the first column with a glyph counts, and after InitData its Name equals its
            // caption.
            DataGridViewColumn sorted = dataGridView.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.HeaderCell.SortGlyphDirection != SortOrder.None);
            return sorted == null ? "" : sorted.Name;
        }

        private bool IsColumn(string columnName, int columnIndex)
        {
            // A negative index, as the row-header column gives, returns false before any lookup in
            // Columns.
            return columnIndex >= 0 && dataGridView.Columns[columnIndex].Name == columnName;
        }

        /// <summary>Link cells take the link colour; a row being processed shows grey links.</summary>
        private void FormatCell(int columnIndex, int rowIndex)
        {
            // The pattern test both skips non-link cells and yields the typed cell. Negative
            // indexes come from header cells.
            if (rowIndex < 0 || columnIndex < 0 || !(dataGridView[columnIndex, rowIndex] is DataGridViewLinkCell cell))
            {
                return;
            }
            string key = GetCurrentTabType();
            // Only the agreed tabs have a Processing flag. On other tabs, and for rows outside the
            // list, links keep the normal colour.
            bool processing = (key == Key(6298) || key == Key(6304)) && !IsRowIndexOutOfRange(key, rowIndex)
                && (key == Key(6298) ? agreeApplyResponse : agreeApplyResponse2).LinkList[rowIndex].Processing;
            // All three link colours are set, so a processing row stays grey when hovered or after
            // a click.
            cell.LinkColor = cell.ActiveLinkColor = cell.VisitedLinkColor = processing ? System.Drawing.Color.Gray : DataGridViewColor.LinkColor;
        }

        /// <summary>Orders finished exchanges by status, in the direction asc gives (1 or -1).</summary>
        private sealed class SortSit
        {
            /// <summary>
            /// A value of 1 sorts by ascending status and -1 reverses it. For statuses 2 and -2,
            /// CompareTo gives 1, and times -1 that gives -1, so the row with status 2 comes first.
            /// </summary>
            public int asc;

            internal int SiteSortComparer(LinkMyExchangeItem x, LinkMyExchangeItem y)
            {
                return asc * x.Status.CompareTo(y.Status);
            }
        }

        #endregion

        #region 右键菜单

        /// <summary>
        /// The row menu. Its items are CommonMenu's, named for the tab's function: refresh; open
        /// the partner's site or its SEO query; cancel my application or reject one to me
        /// ("return"); edit my keyword; blacklist the partner; copy the anchor, the link or the
        /// partner's domain; complain; take the link down; export; check the links.
        /// </summary>
        private void commonMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;
            string key = GetCurrentTabType();
            // Refresh and export work without a row, so they are handled before the current row is
            // looked up.
            if (name == "refreshMenuItem")
            {
                LoadCurrentTab(true);
                return;
            }
            if (name == "exportMonitorToHtmlMenuItem")
            {
                CommonMenuItemMethod.OpenExportForm(new LinkSiteExportParam { UserID = UserID, SiteUrl = "", ExportType = LinkSiteExportType.ExchangeSite });
                return;
            }
            // With no current row, -1 goes through the same range check as a real index.
            int row = dataGridView.CurrentRow == null ? -1 : dataGridView.CurrentRow.Index;
            if (IsRowIndexOutOfRange(key, row))
            {
                return;
            }
            // The menu is closed before any dialog below opens.
            commonMenu.Close();
            if (key == Key(6292) || key == Key(6286))
            {
                LinkApplyingSiteItem item = (key == Key(6292) ? applyingSiteResponse : applyingSiteResponse2).LinkList[row];
                if (name == "applyLinkHallMenuItem")
                {
                    CommonMenuItemMethod.OpenSite(item.OtherSiteUrl);
                }
                else if (name == "selfApplyLinkMenuItem")
                {
                    CommonMenuItemMethod.LorvarixSEOCheck(WinCommon.Util.DomainHelper.GetUrlHost(item.OtherSiteUrl));
                }
                else if (name == "returnMenuItem" && key == Key(6292))
                {
                    // The same returnMenuItem means cancel on Key(6292) and reject on Key(6286),
                    // and on the agreed tabs it copies the partner's host.
                    CancelApply(row, item.ID, item.ExchangeID);
                }
                else if (name == "returnMenuItem")
                {
                    RejectApply(item);
                }
            }
            else if (key == Key(6298) || key == Key(6304))
            {
                LinkAgreeApplySiteItem item = (key == Key(6298) ? agreeApplyResponse : agreeApplyResponse2).LinkList[row];
                switch (name)
                {
                    case "applyLinkHallMenuItem":
                        CommonMenuItemMethod.OpenSite(item.OtherSiteUrl);
                        break;
                    case "transformLinkMenuItem":
                        string keyWord = CommonMenuItemMethod.EditLinkKeyWord(item.SiteUrl, item.MyKeyWord, item.OtherSiteUrl);
                        // A null or empty result leaves the keyword unchanged. A new keyword is
                        // stored on the row item and the grid redraws it.
                        if (!string.IsNullOrEmpty(keyWord))
                        {
                            item.MyKeyWord = keyWord;
                            dataGridView.Invalidate();
                        }
                        break;
                    case "addToMonitorListMenuItem":
                        // The callback passed here reloads the tab from page 1.
                        CommonMenuItemMethod.AddToBlacklist(item.OtherSiteUrl, item.OtherSiteName, this, () => LoadCurrentTab(true));
                        break;
                    case "genHtmlFromTableMenuItem":
                        CommonMenuItemMethod.CopyKeyword(item.OtherKeyWord);
                        break;
                    case "genHtmlCodeFromSelMenuItem":
                        CommonMenuItemMethod.CopyLink(item.OtherSiteUrl);
                        break;
                    case "batchApplyMenuItem":
                        CommonMenuItemMethod.PostCustomerComplain(item.OtherUserID, item.OtherSiteUrl, item.OtherKeyWord);
                        break;
                    case "selectAllItemMenuItem":
                        CommonMenuItemMethod.LorvarixLinkCheck(item.OtherSiteUrl);
                        break;
                    case "printPageMenuItem":
                        CommonMenuItemMethod.LorvarixSEOCheck(WinCommon.Util.DomainHelper.GetUrlHost(item.OtherSiteUrl));
                        break;
                    case "returnMenuItem":
                        // This copies only the partner's host, unlike the full address that
                        // genHtmlCodeFromSelMenuItem copies.
                        CommonMenuItemMethod.CopyLink(WinCommon.Util.DomainHelper.GetUrlHost(item.OtherSiteUrl));
                        break;
                }
            }
            else
            {
                LinkMyExchangeItem item = myExchangeResponse.SiteList[row];
                switch (name)
                {
                    case "confirmExcludeMenuItem":
                        DownLinkReason down = new DownLinkReason();
                        down.InitParam(item.ID, item.ExchangeID, item.MyUrl, item.OtherUserID, item.OtherSiteUrl);
                        down.ShowDialog();
                        // The tab reloads on its current page only when the dialog reports
                        // success.
                        if (down.DownLinkSuccess)
                        {
                            LoadCurrentTab(false);
                        }
                        break;
                    case "selectCheckedRowMenuItem":
                        MessageBox.Show(item.Reason, "撤销理由");
                        break;
                    case "selectEvenPageMenuItem":
                        new v { itemState = new ExchangedItemState { exchangeditem = item, owner = this } }.EditUrl();
                        break;
                    case "selectOddPageMenuItem":
                        CommonMenuItemMethod.PostCustomerComplain(item.OtherUserID, item.OtherSiteUrl, item.OtherKeyWord);
                        break;
                    case "genHtmlFromTableMenuItem":
                        CommonMenuItemMethod.CopyKeyword(item.MyKeyWord);
                        break;
                    case "genHtmlCodeFromSelMenuItem":
                        CommonMenuItemMethod.CopyLink(item.OtherSiteUrl);
                        break;
                    case "selectCurrentPageMenuItem":
                    case "selectAllItemMenuItem":
                        // Only rows with Status 2 are sent, either this row alone or the whole
                        // page. A page of 20 rows with 12 such rows sends 12 requests.
                        var checks = (name == "selectCurrentPageMenuItem" ? new List<LinkMyExchangeItem> { item } : myExchangeResponse.SiteList)
                            .Where(x => x.Status == 2).ToList();
                        // IsChecking is set before the requests, so the status cell shows 检查中 on
                        // the redraw below.
                        checks.ForEach(x => x.IsChecking = true);
                        siteCheckController.AddNewRequest(checks.Select(x => new LinkSiteCheckRequestInfo
                        {
                            MyLink = x.MyLink,
                            MyDomain = x.MyDomain,
                            OtherLink = x.OtherLink,
                            OtherDomian = x.OtherDomain,
                            IdonLink = x.OperateLink
                        }).ToList());
                        dataGridView.Invalidate();
                        break;
                }
            }
        }

        /// <summary>Rejects an application to me (ActionType -3).</summary>
        private void RejectApply(LinkApplyingSiteItem item)
        {
            if (MessageExUtil.ShowYesNoAndTips("确定拒绝该交换申请吗？") != DialogResult.Yes)
            {
                return;
            }
            // The state object is shared by PostAction, which runs on the worker, and ShowResult,
            // which the helper calls afterwards.
            SubmitRequestState state = new SubmitRequestState();
            state.owner = this;
            state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo
            {
                ID = item.ID,
                ExchangeID = item.ExchangeID,
                UserID = UserID,
                SiteUrl = item.SiteUrl,
                OtherUserID = item.OtherUserID,
                OtherSiteUrl = item.OtherSiteUrl,
                ActionType = -3
            };
            state.errMsg = string.Empty;
            // Paging and filtering are disabled while the reject request runs.
            SetPageTurnerFilterState(false);
            new AsyncMethodInvokeHelper(new MethodInvoker(state.PostAction), new MethodInvoker(state.ShowResult), this).Start();
        }

        #endregion

        /// <summary>
        /// "My link is up" on a row of the tab that waits for it: the partner's page is checked
        /// for the link first, and the service is told only when it is there.
        /// </summary>
        private sealed partial class LinkUpState
        {
            internal LnkList owner;
            internal LinkAgreeApplySiteItem linkAgreeApplySiteItem;
            internal LinkExchangeActionRequestInfo exchangeActionRequestInfo;
            internal string errMsg;
            internal bool apiPostSuc;
            internal LinkSiteCheckStatusEnum linkSiteCheckStatusEnum;

            internal void PostAction()
            {
                // The partner's page is checked for the own site and keyword. Any result but
                // SUCCESS skips the service call and leaves apiPostSuc false.
                linkSiteCheckStatusEnum = SiteFriendLinkChecker.CheckLink(linkAgreeApplySiteItem.OtherSiteUrl, linkAgreeApplySiteItem.SiteUrl, linkAgreeApplySiteItem.MyKeyWord);
                if (linkSiteCheckStatusEnum == LinkSiteCheckStatusEnum.SUCCESS)
                {
                    apiPostSuc = LinkExchangeApi.LinkExchangeAction(exchangeActionRequestInfo, ref errMsg);
                }
            }

            internal void ShowResult()
            {
                // Processing is cleared before the handle check, so the row stops showing grey
                // even when the list has no handle.
                SetProcessing(linkAgreeApplySiteItem, false);
                if (!owner.IsHandleCreated)
                {
                    // Returning here skips both the reload and the re-enabling of paging and
                    // filtering.
                    return;
                }
                if (apiPostSuc)
                {
                    owner.LoadCurrentTab(false);
                }
                else
                {
                    // On a failed check or a failed post, the check status name is shown with
                    // errMsg after it.
                    WinCommon.MessageExUtil.ShowTips((string)Concat(GetStatusName(linkSiteCheckStatusEnum, LinkSiteCheckStatusSubjectEnum.Other), errMsg));
                }
                owner.SetPageTurnerFilterState(true);
            }
        }
    }
}
