/*
 * Static helpers of the MySite control, each doing one step of the site list's work: a property
 * read or write, one method call, or one call into a library or API class. Most take their inputs
 * as object and cast them to the real type first. A wrong type throws InvalidCastException, while
 * a null reference passes through the cast. NoInlining tells the JIT never to inline these
 * methods, so each one stays a real call. They cover the tab images, filling a LinkSiteRequestInfo
 * and starting the list load on a pool thread, marshalling back to the UI thread, and copying SEO
 * results into LinkMySiteItem fields before repainting grid cells.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Utility.LinkExchange.Api;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using WinCommon;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;
using WinCommon.Util;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.SEO;


#pragma warning disable 1591

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 我的网站
    /// </summary>
    public partial class MySite : UserControl, IMainFunction
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so whatever effect it has lies wholly in the
        /// static method it forwards to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            aWInBDdAaEkgSl4wMp6.cJ0Xb7dSyhLq9F1AlJo.ccBqK0fzHrwih();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImages(object e)
        {
            // Returns the ImageCollection of an ImageList, the collection that AddImageStrip
            // expects as its first argument.
            return ((ImageList)e).Images;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHallTabImage()
        {
            // Returns the halltab bitmap from the skin resources, an image of the kind
            // AddImageStrip can cut into tab icons.
            return SkinResource.LinkExchange.halltab;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddImageStrip(object e, object g)
        {
            // AddStrip cuts the image into pieces as wide as the list's ImageSize. For example, a
            // 64x16 strip with 16x16 ImageSize adds four images. A strip whose width is not a
            // multiple of ImageSize's width, or whose height differs, throws ArgumentException.
            return ((ImageList.ImageCollection)e).AddStrip((System.Drawing.Image)g);
        }

        /// <summary>
        /// TabPage.ImageIndex values are positions in this list, so the list has to be assigned and
        /// filled for the indexes set through SetTabPageImageIndex to show icons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabImageList(object e, object g)
        {
            ((TabControl)e).ImageList = (ImageList)g;
        }

        /// <summary>
        /// An index of -1 means the page shows no image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageImageIndex(object e, int g)
        {
            ((TabPage)e).ImageIndex = g;
        }

        /// <summary>
        /// Always returns true; because the call is never inlined, the JIT cannot fold the value
        /// into a constant at the call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        /// <summary>
        /// Always returns false, under the same no-inlining rule as ReturnTrue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// Delegate.Combine returns the other argument when one is null, and null when both are.
        /// Both delegates must be of the same type, or it throws ArgumentException. The caller
        /// casts the result back to its handler type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object e, object g)
        {
            return Delegate.Combine((Delegate)e, (Delegate)g);
        }

        /// <summary>
        /// Delegate.Remove drops the last occurrence of g's invocation list from e. It returns e
        /// unchanged if that list is not found, and null once nothing is left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object e, object g)
        {
            return Delegate.Remove((Delegate)e, (Delegate)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTab(object e)
        {
            // SelectedTab is null when no page is selected, so the caller must check before
            // reading the name.
            return ((TabControl)e).SelectedTab;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlName(object e)
        {
            // Reads Name from any Control, for example a selected TabPage returned by
            // GetSelectedTab.
            return ((Control)e).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object e, object g)
        {
            // Instance Equals compares ordinally and is case-sensitive: a null e throws
            // NullReferenceException, while a null g just gives false. StringEqualsOperator
            // accepts null on both sides.
            return ((string)e).Equals((string)g);
        }

        /// <summary>
        /// Sets the IsSitePage flag on a MySiteAdd form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddFormIsSitePage(object e, bool value)
        {
            ((MySiteAdd)e).IsSitePage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object e)
        {
            // ShowDialog blocks until the form closes and does not dispose it, so values such as
            // SiteUrl can still be read through GetAddFormSiteUrl afterwards.
            return ((Form)e).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddFormSiteUrl(object e)
        {
            // Reads the URL entered on a MySiteAdd form.
            return ((MySiteAdd)e).SiteUrl;
        }

        /// <summary>
        /// Writes the current page number of the UcPageControl pager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageCurrent(object e, int g)
        {
            ((WinControlEx.UcPageControl)e).PageCurrent = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPageCurrent(object e)
        {
            return ((WinControlEx.UcPageControl)e).PageCurrent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPageSize(object e)
        {
            return ((WinControlEx.UcPageControl)e).PageSize;
        }

        /// <summary>
        /// Sets the Loading flag of the DataGridViewEx grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridLoading(object e, bool g)
        {
            ((DataGridViewEx)e).Loading = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterKeyword(object e)
        {
            // Reads the search keyword as typed, which may carry spaces at either end.
            return ((Controls.FilterBar)e).Keyword;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object e)
        {
            // Trim strips whitespace at both ends, so "  abc " becomes "abc". A null string throws
            // NullReferenceException.
            return ((string)e).Trim();
        }

        /// <summary>
        /// These setters fill a LinkSiteRequestInfo field by field. RequestType and IsSitePage are
        /// strings, while PageSize and StartIndex are ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestKeyWord(object e, object g)
        {
            ((LinkSiteRequestInfo)e).KeyWord = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestPageSize(object e, int g)
        {
            ((LinkSiteRequestInfo)e).PageSize = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestStartIndex(object e, int g)
        {
            ((LinkSiteRequestInfo)e).StartIndex = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestSiteUrl(object e, object g)
        {
            ((LinkSiteRequestInfo)e).SiteUrl = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentUser()
        {
            // Returns the static LoginInfo.CurrentUser; GetUserId then reads UserID from it.
            return LoginInfo.CurrentUser;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserId(object e)
        {
            return ((LoginInfo)e).UserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestUserId(object e, object g)
        {
            ((LinkSiteRequestInfo)e).UserID = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestType(object e, object g)
        {
            ((LinkSiteRequestInfo)e).RequestType = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestIsSitePage(object e, object g)
        {
            ((LinkSiteRequestInfo)e).IsSitePage = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginLoadSiteList(object e, object g, object i, object m)
        {
            // A delegate's BeginInvoke runs it on a thread-pool thread and returns an IAsyncResult
            // straight away. The callback i also runs on a pool thread, and m comes back as
            // AsyncState. EndInvoke on the same delegate returns the result and rethrows any
            // exception.
            return ((MySite.aHVPG4bLFdFF3rgCme)e).BeginInvoke((LinkSiteRequestInfo)g, (AsyncCallback)i, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMySiteList(object e)
        {
            // A plain synchronous API call that blocks its thread until the list arrives, which is
            // why it belongs off the UI thread.
            return LinkSiteApi.GetMySiteList((LinkSiteRequestInfo)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInvokeRequired(object e)
        {
            // InvokeRequired is true when the call comes from a thread other than the one that
            // created the control's handle.
            return ((Control)e).InvokeRequired;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object e, object g)
        {
            // Invoke blocks until the delegate has run on the UI thread and returns its result.
            // Exceptions it throws come back to the caller, and a control without a handle throws
            // InvalidOperationException.
            return ((Control)e).Invoke((Delegate)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowTips(object e)
        {
            // Shows a message through MessageExUtil.ShowTips and returns the button the user
            // pressed.
            return MessageExUtil.ShowTips((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSiteItemCount(object e)
        {
            // Gives the number of LinkMySiteItem entries on the current page.
            return ((List<LinkMySiteItem>)e).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowCount(object e, int g)
        {
            ((DataGridView)e).RowCount = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTotalNum(object e)
        {
            // TotalNum is the response's total, which can exceed the row count of the single page
            // returned.
            return ((LinkMySiteListResponseInfo)e).TotalNum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageMax(object e, int g)
        {
            ((WinControlEx.UcPageControl)e).NMax = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindPager(object e, bool g)
        {
            ((WinControlEx.UcPageControl)e).Bind(g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateControl(object e)
        {
            ((Control)e).Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridSelection(object e)
        {
            ((DataGridView)e).ClearSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThreadBackground(object e, bool g)
        {
            ((Thread)e).IsBackground = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object e)
        {
            ((Thread)e).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            // Local time, not UTC, so values compared against it must also be local.
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastUpdateTime(object e)
        {
            return ((LinkMySiteItem)e).LastUpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEarlier(DateTime e, DateTime g)
        {
            // Strictly earlier: equal times give false, so 10:00 against 10:00 is false and 09:59
            // against 10:00 is true.
            return e < g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSiteUrl(object e)
        {
            return ((LinkMySiteItem)e).SiteUrl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringCount(object e)
        {
            return ((List<string>)e).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentThread()
        {
            // Combined with JoinThread, the current thread can never finish while it waits on
            // itself, so Join(500) simply waits 500 ms and returns false.
            return Thread.CurrentThread;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool JoinThread(object e, int g)
        {
            // Join(g) waits up to g milliseconds and returns true if the thread ended, false on
            // timeout. Passing -1 waits forever, and any other negative value throws
            // ArgumentOutOfRangeException.
            return ((Thread)e).Join(g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectTab(object e, object g)
        {
            ((TabControl)e).SelectTab((TabPage)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckInvokeRequired(object e)
        {
            // Makes the same thread test as IsInvokeRequired.
            return ((Control)e).InvokeRequired;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeWithArgs(object e, object g, object i)
        {
            // The elements of the array become the delegate's parameters, so their count and types
            // must match its signature.
            return ((Control)e).Invoke((Delegate)g, (object[])i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSeoResponseUrl(object e)
        {
            return ((LinkSiteSeoResponseInfo)e).Url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SeoDataType GetSeoRequestType(object e)
        {
            // The SeoDataType here tells which kind of SEO figure Result holds.
            return ((LinkSiteSeoResponseInfo)e).RequestType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object e)
        {
            // Index is -1 for a band that is not in a grid, and for a shared row, so it cannot
            // serve as a row position in those cases.
            return ((DataGridViewBand)e).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSeoResult(object e)
        {
            // Result is the raw SEO value returned for the request.
            return ((LinkSiteSeoResponseInfo)e).Result;
        }

        /// <summary>
        /// These setters write SEO figures into a LinkMySiteItem. Every field takes a string except
        /// ExportLinkNum and BackLink, which are ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaiduRank(object e, object g)
        {
            ((LinkMySiteItem)e).BaiduRank = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLorvarixWordsNum(object e, object g)
        {
            ((LinkMySiteItem)e).LorvarixWordsNum = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBaiduShoulu(object e, object g)
        {
            ((LinkMySiteItem)e).Baidu_Shoulu = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExportLinkNum(object e, int g)
        {
            ((LinkMySiteItem)e).ExportLinkNum = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackLink(object e, int g)
        {
            ((LinkMySiteItem)e).BackLink = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGoogleShoulu(object e, object g)
        {
            ((LinkMySiteItem)e).Google_Shoulu = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGooglePR(object e, object g)
        {
            ((LinkMySiteItem)e).GooglePR = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSo360Shoulu(object e, object g)
        {
            ((LinkMySiteItem)e).So360_Shoulu = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateGridCell(object e, int g, int i)
        {
            ((DataGridView)e).InvalidateCell(g, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object e)
        {
            // Reads an exception's message.
            return ((Exception)e).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object e, object g)
        {
            // string.Concat treats null as empty, so a null message still yields text.
            return string.Concat((string)e, (string)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object e)
        {
            // Writes the text through LogHelper.Error.
            LogHelper.Error((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateGridRow(object e, int g)
        {
            ((DataGridView)e).InvalidateRow(g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object e)
        {
            // Reads a string's length, the bound that SubstringOf has to respect.
            return ((string)e).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object e, int g, int i)
        {
            // Takes a start and a length, not an end position. Their sum must not exceed the
            // string's length, so for an 11-character string, (0, 7) works but (5, 7) throws
            // ArgumentOutOfRangeException.
            return ((string)e).Substring(g, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseChangeMainFormTab(object e, object g, object i)
        {
            ((ChangeMainFormTabHandler)e).Invoke(g, (ChangeMainFormTabEventArgs)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object e)
        {
            // RowIndex is -1 when the event comes from the column header row.
            return ((DataGridViewCellEventArgs)e).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUrlHost(object e)
        {
            // Passes the URL to DomainHelper.GetUrlHost and returns its result.
            return DomainHelper.GetUrlHost((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object e)
        {
            return ((DataGridView)e).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object e)
        {
            // ColumnIndex is -1 for the row header, which GetColumnAt's indexer rejects with
            // ArgumentOutOfRangeException.
            return ((DataGridViewCellEventArgs)e).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object e, int g)
        {
            return ((DataGridViewColumnCollection)e)[g];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object e)
        {
            // The column's Name is its design-time identifier, which can differ from its header
            // text.
            return ((DataGridViewColumn)e).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ComputeHash(object e)
        {
            // Passes the string to ck.ComputeStringHash and returns that uint unchanged.
            return ck.ComputeStringHash((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEqualsOperator(object e, object g)
        {
            // The == operator compares ordinally and accepts null: null == null is true, and null
            // against "a" is false.
            return (string)e == (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAuthStatus(object e)
        {
            // Reads a site's AuthStatus flag.
            return ((LinkMySiteItem)e).AuthStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSiteName(object e)
        {
            return ((LinkMySiteItem)e).SiteName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAuthSiteName(object e, object g)
        {
            ((MySiteAuth)e).SiteName = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAuthSiteUrl(object e, object g)
        {
            ((MySiteAuth)e).SiteUrl = (string)g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProxyUrl(object e, int g, object i, int m)
        {
            // Passes two strings and two ints to UrlSet.GetUrl in that order and returns its
            // result.
            return UrlSet.GetUrl((string)e, g, (string)i, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenBaiduRank(object e)
        {
            // Passes one string to CommonMenuItemMethod.LorvarixBaiduRank.
            CommonMenuItemMethod.LorvarixBaiduRank((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatOne(object e, object g)
        {
            // A null argument prints as empty. FormatOne("{0}%", 5) gives "5%", while a {1}
            // placeholder throws FormatException.
            return string.Format((string)e, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsUpdating(object e)
        {
            // Reads a site's IsUpdating flag.
            return ((LinkMySiteItem)e).IsUpdating;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginAsyncInvoke(object e)
        {
            ((AsyncMethodInvokeHelper)e).BeginInvoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NavigateToUrl(object e)
        {
            // Passes the URL to ControlHelper.OpenIE2Url.Nav2Url.
            ControlHelper.OpenIE2Url.Nav2Url((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetValueRowIndex(object e)
        {
            // Row and column positions of a cell-value event, the pair that picks which
            // LinkMySiteItem field the cell shows.
            return ((DataGridViewCellValueEventArgs)e).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetValueColumnIndex(object e)
        {
            return ((DataGridViewCellValueEventArgs)e).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object e, object g)
        {
            ((DataGridViewCellValueEventArgs)e).Value = g;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSiteType(object e)
        {
            return ((LinkMySiteItem)e).SiteType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object e, object g, object i, object m)
        {
            // Nulls are read as empty here as well: ConcatFour("a", null, "b", "c") gives "abc".
            return string.Concat((string)e, (string)g, (string)i, (string)m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaiduShoulu(object e)
        {
            return ((LinkMySiteItem)e).Baidu_Shoulu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BaiduIsShou(object e)
        {
            // Passes a stored Baidu_Shoulu string to SeoDataDisplay.BaiduIsShou and returns its
            // result.
            return SeoDataDisplay.BaiduIsShou((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatTwo(object e, object g, object i)
        {
            // Two-argument form, filling placeholders {0} and {1}; a {2} throws FormatException.
            return string.Format((string)e, g, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DisplayValue(object e)
        {
            // Passes a stored SEO string to SeoDataDisplay.DisplayValue and returns its result.
            return SeoDataDisplay.DisplayValue((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSo360Shoulu(object e)
        {
            // These getters read back the SEO strings written by the setters above, for display.
            return ((LinkMySiteItem)e).So360_Shoulu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGoogleShoulu(object e)
        {
            return ((LinkMySiteItem)e).Google_Shoulu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaiduRank(object e)
        {
            return ((LinkMySiteItem)e).BaiduRank;
        }
    }
}
