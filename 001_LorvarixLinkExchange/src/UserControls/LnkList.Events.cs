/*
 * Drives the control that lists exchange partners in a grid and runs a background acceptance loop.
 * Filter, search, refresh and paging events all lead to LoadSiteList. Cell formatting and header
 * clicks manage sort glyphs and sort the loaded list in place. AutoAgreeThreadMain takes requests
 * from a queue guarded by a lock and throttles repeats with a per-request timestamp map. It
 * accepts each side whose link checks as Linked, withdraws requests pending over three days, and
 * reports counts through SetTipText, which marshals onto the UI thread. Dispose ends by calling
 * StopAutoAgree.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using Lorvarix.Data.Model.LinkExchange;
    using Lorvarix.Data.Model.LinkExchange.ApiRequest;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.LinkExchange.Controls;
    using Lorvarix.Utility.LinkExchange;
    using Lorvarix.Utility.LinkExchange.Api;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using WinCommon.Util;

    public partial class LnkList : UserControl, IMainFunction
    {
        private void StopAutoAgree()
        {
            // Any exception while stopping is caught and ignored, so Dispose still reaches
            // base.Dispose. If the first Abort throws, however, the Stop call and the second Abort
            // are skipped.
            try
            {
                if (this.workerThread != null)
                {
                    this.workerThread.Abort();
                }
                this.siteCheckController.Stop();
                if (this.thirdWorkerThread != null)
                {
                    this.thirdWorkerThread.Abort();
                }
            }
            catch (Exception)
            {
            }
        }

        private void ftLinkDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Cells in the column that GetSortColumnName names, as judged by IsColumn, keep
            // default formatting. Every other cell goes through FormatCell.
            string columnName = this.GetSortColumnName();
            if (!this.IsColumn(columnName, e.ColumnIndex))
            {
                this.FormatCell(e.ColumnIndex, e.RowIndex);
            }
        }

        private void OnSiteSelected(object sender, SiteSelectedEventArgs e)
        {
            this.LoadSiteList(true);
        }

        private void OnPageChanged(WinControlEx.EventPagingArg e)
        {
            // Paging passes false, while the filter, search and refresh handlers pass true.
            this.LoadSiteList(false);
        }

        private void OnSiteTypeSelected(object sender, SiteTypeSelectedEventArgs e)
        {
            this.ChangeSiteType();
        }

        private void OnKeywordSearch(object sender, KeywordSearchEventArgs e)
        {
            this.LoadSiteList(true);
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            this.LoadSiteList(true);
        }

        private void AutoAgreeThreadMain()
        {
            while (true)
            {
                int agreeCount = 0;
                int refuseCount = 0;
                List<LinkAgreeApplySiteItem> applyList = new List<LinkAgreeApplySiteItem>();
                List<LinkAgreeApplySiteItem> expiredList = new List<LinkAgreeApplySiteItem>();
                string requestId = "";
                // This value is parsed from the same stored string on every pass. It serves as the
                // marker that the timestamp map is compared against below; a string that is no
                // date (as the string table's stand-in gives) leaves the earliest date as marker.
                DateTime queuedTime;
                DateTime.TryParse(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(7360), out queuedTime);
                DateTime lastTime;
                // At most one item is dequeued per pass, and only while holding the lock on
                // syncRoot.
                lock (syncRoot)
                {
                    if (this.agreeApplyQueue.Count > 0)
                    {
                        LinkAgreeApplySiteItem queuedItem = this.agreeApplyQueue.Dequeue();
                        requestId = queuedItem.ExchangeID;
                        // The first sighting of a request records it and processes it. A repeat is
                        // processed only if its recorded time is older than two minutes. Example:
                        // an item processed at 10:00:00 is recorded as 10:00:00 at the first step
                        // of the loop below. If it is dequeued again at 10:01, 10:02 is not
                        // earlier than 10:01, so it is dropped. At 10:03 it is processed again.
                        if (!this.lastRefreshTimes.ContainsKey(requestId))
                        {
                            this.lastRefreshTimes.Add(requestId, queuedTime);
                            applyList.Add(queuedItem);
                        }
                        else if (queuedTime != this.lastRefreshTimes[requestId])
                        {
                            lastTime = this.lastRefreshTimes[requestId];
                            if (lastTime.AddMinutes(2) < DateTime.Now)
                            {
                                this.lastRefreshTimes[requestId] = queuedTime;
                                applyList.Add(queuedItem);
                            }
                        }
                    }
                }

                // When nothing is eligible, the loop sleeps two seconds and polls again.
                if (applyList.Count == 0 && expiredList.Count == 0)
                {
                    Thread.Sleep(2000);
                    continue;
                }

                string actionText = string.Empty;
                try
                {
                    foreach (LinkAgreeApplySiteItem item in applyList)
                    {
                        // Stamps the request with the current time before any network work. This
                        // is what starts the two-minute throttle window.
                        if (this.lastRefreshTimes.ContainsKey(item.ExchangeID))
                        {
                            this.lastRefreshTimes[item.ExchangeID] = DateTime.Now;
                        }

                        // Handles the user's own side. The action goes out only when
                        // CheckLink reports SUCCESS. When the service takes it, the local status
                        // moves from 3 to 4 and the item counts as one acceptance.
                        if (item.UpLinkStatus == 3)
                        {
                            LinkExchangeActionRequestInfo myRequest = new LinkExchangeActionRequestInfo();
                            myRequest.ActionType = 0;
                            myRequest.ExchangeID = item.ExchangeID;
                            myRequest.SiteUrl = item.SiteUrl;
                            myRequest.OtherSiteUrl = item.OtherSiteUrl;
                            myRequest.ActionType = 2;
                            myRequest.OtherKeyWord = item.OtherKeyWord;
                            myRequest.MyKeyWord = item.MyKeyWord;
                            if (SiteFriendLinkChecker.CheckLink(myRequest.OtherSiteUrl, myRequest.SiteUrl, myRequest.MyKeyWord) == LinkSiteCheckStatusEnum.SUCCESS && LinkExchangeApi.LinkExchangeAction(myRequest, ref actionText))
                            {
                                item.UpLinkStatus = 4;
                                agreeCount++;
                            }
                        }

                        // Mirrors the block above for the partner's side. Site, id and link-name
                        // fields are swapped, so the link check runs in the opposite direction.
                        // One item can therefore add two to agreeCount.
                        if (item.OtherUpLinkStatus == 3)
                        {
                            LinkExchangeActionRequestInfo exchangeRequest = new LinkExchangeActionRequestInfo();
                            exchangeRequest.ActionType = 0;
                            exchangeRequest.ExchangeID = item.ExchangeID;
                            exchangeRequest.SiteUrl = item.OtherSiteUrl;
                            exchangeRequest.OtherSiteUrl = item.SiteUrl;
                            exchangeRequest.ActionType = 2;
                            exchangeRequest.OtherKeyWord = item.MyKeyWord;
                            exchangeRequest.MyKeyWord = item.OtherKeyWord;
                            if (SiteFriendLinkChecker.CheckLink(exchangeRequest.OtherSiteUrl, exchangeRequest.SiteUrl, exchangeRequest.MyKeyWord) == LinkSiteCheckStatusEnum.SUCCESS && LinkExchangeApi.LinkExchangeAction(exchangeRequest, ref actionText))
                            {
                                item.OtherUpLinkStatus = 4;
                                agreeCount++;
                            }
                        }

                        lastTime = item.ApplyTime;
                        // Expiry is tested after the acceptance steps, so a side just moved to 4
                        // no longer counts as pending. Example: an item applied 72 hours and one
                        // minute ago, with either status still 3, is queued for withdrawal.
                        if (lastTime.AddDays(3) < DateTime.Now && (item.UpLinkStatus == 3 || item.OtherUpLinkStatus == 3))
                        {
                            expiredList.Add(item);
                        }
                    }

                    foreach (LinkAgreeApplySiteItem item2 in expiredList)
                    {
                        LinkExchangeActionRequestInfo requestInfo = new LinkExchangeActionRequestInfo();
                        requestInfo.ActionType = 0;
                        requestInfo.ExchangeID = item2.ExchangeID;
                        requestInfo.IsAuto = true;
                        requestInfo.SiteUrl = item2.SiteUrl;
                        requestInfo.MyKeyWord = item2.MyKeyWord;
                        // Withdrawals are sent with Status -6 and IsAuto set, and carry both
                        // current side statuses.
                        requestInfo.ActionType = -6;
                        requestInfo.OtherSiteUrl = item2.OtherSiteUrl;
                        requestInfo.OtherKeyWord = item2.OtherKeyWord;
                        requestInfo.UpLinkStatus = item2.UpLinkStatus;
                        requestInfo.OtherUpLinkStatus = item2.OtherUpLinkStatus;
                        bool flag = LinkExchangeApi.LinkExchangeAction(requestInfo, ref actionText);
                        // Failed calls are logged only when actionText is not empty. Only
                        // successful calls are counted in refuseCount.
                        if (!flag && actionText.Length > 0)
                        {
                            LogHelper.AddErrorTipLog(actionText);
                        }
                        if (!flag)
                        {
                            continue;
                        }
                        refuseCount++;
                    }
                }
                catch (Exception exception)
                {
                    LogHelper.AddErrorTipLog(string.Concat(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(7380), exception.Message));
                }

                // Builds the summary only when something happened. With acceptances, the
                // withdrawal count is appended using a joining fragment. Without acceptances, a
                // standalone opening fragment is used instead. Both forms end with the same
                // closing fragment.
                if (agreeCount > 0 || refuseCount > 0)
                {
                    string tipText = string.Empty;
                    if (agreeCount > 0)
                    {
                        tipText = string.Concat(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(7424), agreeCount, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(7448));
                    }
                    if (refuseCount > 0)
                    {
                        if (tipText.Length > 0)
                        {
                            tipText = string.Concat(new object[] { tipText, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(7466), refuseCount, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(7478) });
                        }
                        else
                        {
                            tipText = string.Concat(new object[] { tipText, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(7498), refuseCount, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(7478) });
                        }
                    }
                    this.SetTipText(tipText);
                }
                Thread.Sleep(2000);
            }
        }

        private void SetTipText(string text)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the worker thread waits until the label has been
                // updated on the UI thread.
                this.Invoke(new Action<string>(this.SetTipText), new object[] { text });
                return;
            }
            this.label2.Text = text;
        }

        private void ftLinkDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            SortSit sit = new SortSit();
            // Clicks are ignored when no data has loaded or the cell range is not legal for the
            // current list. They are also ignored when the column is not set to Programmatic
            // sorting.
            if (this.myExchangeResponse == null)
            {
                return;
            }
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkMyExchangeItem>(this.myExchangeResponse.SiteList, this.dataGridView, e, true))
            {
                return;
            }
            DataGridViewColumn s = this.dataGridView.Columns[e.ColumnIndex];
            if (s.SortMode != DataGridViewColumnSortMode.Programmatic)
            {
                return;
            }
            // Clears the glyphs on all other columns so that only one column shows a sort
            // direction.
            foreach (DataGridViewColumn column in this.dataGridView.Columns)
            {
                if (column.Index != e.ColumnIndex)
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            // A column showing no glyph or Descending switches to Ascending with asc = 1. A column
            // showing Ascending switches to Descending with asc = -1.
            switch (s.HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None:
                case SortOrder.Descending:
                    s.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    sit.asc = 1;
                    break;

                default:
                    s.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    sit.asc = -1;
                    break;
            }
            string o = s.Name;
            // Only the column whose name matches this stored string reorders SiteList. Other
            // programmatic columns just get their glyph toggled.
            if (!string.Equals(o, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2744)))
            {
                return;
            }
            // Sorts the loaded list in place using SiteSortComparer with the direction set above.
            this.myExchangeResponse.SiteList.Sort(new Comparison<LinkMyExchangeItem>(sit.SiteSortComparer));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // StopAutoAgree runs whether or not disposing is true.
            this.StopAutoAgree();
            base.Dispose(disposing);
        }
    }
}
