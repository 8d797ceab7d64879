/*
 * Shows a link-exchange site list in a grid, refreshes it when the site, site type, keyword, page
 * or page size changes, and runs background auto-approval of queued link requests.
 * AutoApproveThread takes one queued item per pass from SvHY7hDhEP under the lock gj5Yh9LsDV. It
 * uses cBmYCsoaDM to keep a 2-minute gap between passes for the same ActionName. It reports
 * approval and rejection counts to the status label through ActionLoadMessage, which marshals onto
 * the UI thread. StopThreads ends the two worker threads and stops qjYY2AlnZO.
 */
using System.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Common;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility;
using System.ComponentModel;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 启动加载链接
    /// </summary>
    [ToolboxItem(false)]
    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        /// 停止后台线程
        /// </summary>
        void StopThreads()
        {
            // Any exception is swallowed, so a throw from an earlier step skips the later steps
            // without reaching the caller.
            try
            {
                if (pE1YNyymVH != null)
                    pE1YNyymVH.Abort();
                qjYY2AlnZO.Stop();
                if (ULCYvRfRDV != null)
                    ULCYvRfRDV.Abort();
            }
            catch (Exception) { }
        }

        #region 事件
        /// <summary>
        /// 选中网站发生改变时
        /// </summary>
        void OnSiteSelected(object sender, SiteSelectedEventArgs e)
        {
            // Filter-type changes pass true to SearchSiteList, while a page change passes false.
            SearchSiteList(true);
        }
        /// <summary>
        /// 分页改变时刷新网站列表
        /// </summary>
        void OnPageChange(WinControlEx.EventPagingArg e)
        {
            SearchSiteList(false);
        }
        /// <summary>
        /// 网站类型选择改变时刷新网站列表
        /// </summary>
        void OnSiteTypeSelected(object sender, SiteTypeSelectedEventArgs e)
        {
            // A site-type change reloads through LoadSiteList instead of SearchSiteList.
            LoadSiteList();
        }
        /// <summary>
        /// 关键词搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnKeywordSearch(object sender, KeywordSearchEventArgs e)
        {
            SearchSiteList(true);
        }
        /// <summary>
        /// 每页显示条数改变时触发
        /// </summary>
        void OnPageSizeChange(object sender, EventArgs e)
        {
            SearchSiteList(true);
        }
        /// <summary>
        /// 自动通过请求的线程
        /// </summary>
        void AutoApproveThread()
        {
            // These locals are reset at the top of each pass, so nothing carries over between
            // passes except the queue, the timestamp map and msg.
            int agreeCount = 0, rejectCount = 0;
            string msg = string.Empty;
            List<LinkAgreeApplySiteItem> agreeList, rejectList;
            string siteKey;
            DateTime resetTime;
            DateTime dateTime;
            string message;
            while (true)
            {
                agreeCount = rejectCount = 0;
                agreeList = new List<LinkAgreeApplySiteItem>();
                rejectList = new List<LinkAgreeApplySiteItem>();
                siteKey = "";
                // A fixed sentinel time that marks a key in cBmYCsoaDM as free to process; a real
                // timestamp marks when the key was last handled.
                resetTime = DateTime.Parse("2000-01-01");
                // Only the dequeue and the first timestamp check run under the lock. The network
                // calls below run outside it, so producers are not blocked while requests are
                // sent.
                lock (gj5Yh9LsDV)
                {
                    if (SvHY7hDhEP.Count > 0)
                    {
                        LinkAgreeApplySiteItem siteItem = SvHY7hDhEP.Dequeue();
                        siteKey = siteItem.ActionName;
                        // The first sight of a key records the sentinel and processes the item. A
                        // later sight processes only if the stored time is over 2 minutes old. For
                        // example, with a key handled at 10:00, a copy dequeued at 10:01 is
                        // dropped and one dequeued at 10:03 is processed. A copy that is dropped
                        // is not put back in the queue.
                        if (!cBmYCsoaDM.ContainsKey(siteKey))
                        {
                            cBmYCsoaDM.Add(siteKey, resetTime);
                            agreeList.Add(siteItem);
                        }
                        else if (resetTime != cBmYCsoaDM[siteKey])
                        {
                            dateTime = cBmYCsoaDM[siteKey];
                            if (dateTime.AddMinutes(2) < DateTime.Now)
                            {
                                cBmYCsoaDM[siteKey] = resetTime;
                                agreeList.Add(siteItem);
                            }
                        }
                    }
                }
                // Work happens only when an item passed the throttle above.
                if (agreeList.Count != 0 || rejectList.Count != 0)
                {
                    msg = string.Empty;
                    try
                    {
                        LinkExchangeActionRequestInfo linkRequest;
                        foreach (LinkAgreeApplySiteItem applyItem in agreeList)
                        {
                            // Stamps the key with the current time, which starts its 2-minute
                            // window for the checks above.
                            if (cBmYCsoaDM.ContainsKey(applyItem.ActionName))
                                cBmYCsoaDM[applyItem.ActionName] = DateTime.Now;
                            // Handles the request from this side's fields. The status moves from 3
                            // to 4 only when GetLinkSiteChkType returns PassCheck, and it changes
                            // after the call whatever LinkExchangeAction returns.
                            if (applyItem.MyStatusId == 3)
                            {
                                linkRequest = new LinkExchangeActionRequestInfo();
                                linkRequest.ActionId = 0;
                                linkRequest.ActionName = applyItem.ActionName;
                                linkRequest.MySiteId = applyItem.MysiteId;
                                linkRequest.SiteId = applyItem.SiteId;
                                linkRequest.StatusId = 2;
                                linkRequest.MySiteTypeId = applyItem.MySiteTypeId;
                                linkRequest.SiteTypeId = applyItem.SiteTypeId;
                                linkRequest.MySiteUrl = applyItem.MySiteUrl;
                                linkRequest.SiteUrl = applyItem.SiteUrl;
                                if (LinkCheckManage.GetLinkSiteChkType(linkRequest.MySiteUrl, linkRequest.MySiteId, linkRequest.SiteTypeId) == LinkSiteCheckStatusEnum.PassCheck)
                                {
                                    LinkExchangeApi.LinkExchangeAction(linkRequest, ref msg);
                                    applyItem.MyStatusId = 4;
                                    agreeCount++;
                                }
                            }
                            // Does the same for the other side, with every My/Site field pair
                            // swapped so the request is sent as if from the partner site.
                            if (applyItem.StatusId == 3)
                            {
                                linkRequest = new LinkExchangeActionRequestInfo();
                                linkRequest.ActionId = 0;
                                linkRequest.ActionName = applyItem.ActionName;
                                linkRequest.MySiteId = applyItem.SiteId;
                                linkRequest.SiteId = applyItem.MysiteId;
                                linkRequest.StatusId = 2;
                                linkRequest.MySiteTypeId = applyItem.SiteTypeId;
                                linkRequest.SiteTypeId = applyItem.MySiteTypeId;
                                linkRequest.MySiteUrl = applyItem.SiteUrl;
                                linkRequest.SiteUrl = applyItem.MySiteUrl;
                                if (LinkCheckManage.GetLinkSiteChkType(linkRequest.MySiteUrl, linkRequest.MySiteId, linkRequest.SiteTypeId) == LinkSiteCheckStatusEnum.PassCheck)
                                {
                                    LinkExchangeApi.LinkExchangeAction(linkRequest, ref msg);
                                    applyItem.StatusId = 4;
                                    agreeCount++;
                                }
                            }
                            // 超过3天仍未通过的申请将被拒绝
                            if (applyItem.StatusDatetime.AddDays(3) < DateTime.Now
                                && (applyItem.MyStatusId == 3 || applyItem.StatusId == 3))
                                rejectList.Add(applyItem);
                        }
                        // Sends a -6 status for each item still at 3 on either side after 3 days.
                        // An item that passed a check above now holds 4 on that side, so it
                        // qualifies only if the other side is still 3. Only calls that return true
                        // are counted, and failures with a message are logged.
                        foreach (LinkAgreeApplySiteItem obj in rejectList)
                        {
                            LinkExchangeActionRequestInfo info = new LinkExchangeActionRequestInfo();
                            info.ActionId = 0;
                            info.ActionName = obj.ActionName;
                            info.IsBilink = true;
                            info.MySiteId = obj.MysiteId;
                            info.SiteUrl = obj.SiteUrl;
                            info.StatusId = -6;
                            info.SiteId = obj.SiteId;
                            info.MySiteUrl = obj.MySiteUrl;
                            info.MyStatusId = obj.MyStatusId;
                            info.SiteStatusId = obj.StatusId;
                            // msg is passed by ref and is shared across every call in this pass,
                            // so a message left by an earlier call can still be present here.
                            bool result = LinkExchangeApi.LinkExchangeAction(info, ref msg);
                            if (!result && msg.Length > 0)
                                LogManage.WriteLog(msg);
                            if (result)
                                rejectCount++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception stops the rest of the batch, but counts already gathered
                        // are still reported below.
                        LogManage.WriteLog("LnkSiteApprovalFail".GetLanguageString(ex.Message));
                    }
                    if (agreeCount > 0 || rejectCount > 0)
                    {
                        message = string.Empty;
                        // The message is built from fixed key strings and the counts. For example,
                        // 2 agreed and 1 rejected gives
                        // "LnkListAgreeSite2LnkListSiteSeLnkListAndRejectSite1LnkListSiteNo".
                        if (agreeCount > 0)
                            message = "LnkListAgreeSite" + agreeCount + "LnkListSiteSe";
                        if (rejectCount > 0)
                        {
                            if (message.Length > 0)
                                message = message + "LnkListAndRejectSite" + rejectCount + "LnkListSiteNo";
                            else
                                message = message + "LnkListRejectSite" + rejectCount + "LnkListSiteNo";
                        }
                        ActionLoadMessage(message);
                    }
                }
                // Each pass dequeues at most one item, so the queue drains at about one item every
                // 2 seconds.
                Thread.Sleep(2000);
            }
        }
        /// <summary>
        /// 状态栏显示文本
        /// </summary>
        void ActionLoadMessage(string msg)
        {
            // Called from the worker thread, so the label update is re-sent to the UI thread with
            // a blocking Invoke.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ActionLoadMessage), new object[] { msg });
            }
            else
            {
                qQfHcufYBF.Text = msg;
            }
        }
        /// <summary>
        /// 表格中点击了排序
        /// </summary>
        void OnSelectedColumnSorted(object sender, DataGridViewCellMouseEventArgs e)
        {
            //辅助排序
            w w = new w();
            // Leaves the sort unchanged when there is no data or the click falls outside the
            // list's valid cell range.
            if (uZsYZwf0gF == null) return;
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkMyExchangeItem>(uZsYZwf0gF.SiteList, BmMYpFtyPu, e, false)) return;
            DataGridViewColumn sortColumn = BmMYpFtyPu.Columns[e.ColumnIndex];
            // Only columns whose SortMode is Programmatic are sorted here.
            if (sortColumn.SortMode != DataGridViewColumnSortMode.Programmatic) return;
            //clear mark
            IEnumerator viodMark;
            // Clears the sort glyph on every other column so that only the clicked column shows a
            // direction.
            viodMark = BmMYpFtyPu.Columns.GetEnumerator();
            while (viodMark.MoveNext())
            {
                DataGridViewColumn viodMarkColumn = (DataGridViewColumn)viodMark.Current;
                if (viodMarkColumn.Index == e.ColumnIndex) continue;
                viodMarkColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            // Toggles the direction: None or Descending becomes Ascending, and Ascending becomes
            // Descending.
            switch (sortColumn.HeaderCell.SortGlyphDirection)
            {
                case System.Windows.Forms.SortOrder.None:
                case System.Windows.Forms.SortOrder.Descending: sortColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending; break;
                default: sortColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending; break;
            }
            // Descending gives -1 and Ascending gives 1.
            w.asc = sortColumn.HeaderCell.SortGlyphDirection == SortOrder.Descending ? -1 : 1;
            string sortName = sortColumn.Name;
            // Only the SiteImage column reorders SiteList. Other columns change only their glyph.
            if (sortName == "SiteImage")
                uZsYZwf0gF.SiteList.Sort(new Comparison<LinkMyExchangeItem>(w.ek));
        }
        #endregion
        /// <summary>
        /// 单元格格式化
        /// </summary>
        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns named by GetIgnoreFormatColumns keep their default formatting, and every
            // other cell goes to FormatSiteCell by column and row index.
            string columnNames = GetIgnoreFormatColumns();
            if (IsColumnInList(columnNames, e.ColumnIndex))
                return;
            FormatSiteCell(e.ColumnIndex, e.RowIndex);
        }

    }
}
