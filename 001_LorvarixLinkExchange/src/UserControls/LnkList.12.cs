/*
 * Gives the panel class a set of stateless static one-line helpers. Each takes untyped object
 * arguments, casts them to a concrete grid, tool strip, form, model or utility type, and forwards
 * to one property, indexer or call. Their results fit together: GetSelectedRows yields a
 * collection that GetBaseCollectionCount and GetSelectedRowAt accept, and the row returned can go
 * to GetBandIndex. The only shared state is whatever object is passed in. A wrong argument type
 * raises InvalidCastException at the cast. A null receiver passes the cast and then fails with
 * NullReferenceException on the member access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using WinCommon.Util;
using Lorvarix.Utility.LinkExchange;
using SkinResource.SkinControl;
using System.Drawing;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using System.Threading;
namespace Lorvarix.LinkExchange.UserControls {
    public partial class LnkList : UserControl, IMainFunction {
        /// <summary>
        /// Pulls a field from a list item passed as object. The argument must really be a
        /// LinkApplyingSiteItem; otherwise the cast throws before the property is read.
        /// </summary>
        internal static object GetApplyingOtherSiteName(object e) {
            return ((LinkApplyingSiteItem)e).OtherSiteName;
        }
        internal static object GetMyExchangeId(object e) {
            return ((LinkMyExchangeItem)e).ExchangeID;
        }
        internal static object GetMyExchangeOtherUserId(object e) {
            return ((LinkMyExchangeItem)e).OtherUserID;
        }
        /// <summary>
        /// Works on any Control, so toolbar buttons, grids and panels can all be enabled or
        /// disabled through the same helper.
        /// </summary>
        internal static void SetControlEnabled(object e, bool g) {
            ((Control)e).Enabled = g;
        }
        /// <summary>
        /// For mouse events on the column header the row index is -1, and on the row header the
        /// column index is -1. A caller using these as list indexes must check for that first.
        /// </summary>
        internal static int GetCellMouseRowIndex(object e) {
            return ((DataGridViewCellMouseEventArgs)e).RowIndex;
        }
        internal static int GetCellMouseColumnIndex(object e) {
            return ((DataGridViewCellMouseEventArgs)e).ColumnIndex;
        }
        /// <summary>
        /// The grid's own parameter order is column index, then row index, then whether to clip to
        /// the visible area, so g is the column and i is the row. Passing them the other way round
        /// returns the wrong cell or throws for an out-of-range index.
        /// </summary>
        internal static Rectangle GetCellDisplayRectangle(object e, int g, int i, bool m) {
            return ((DataGridView)e).GetCellDisplayRectangle(g, i, m);
        }
        internal static int GetMouseX(object e) {
            return ((MouseEventArgs)e).X;
        }
        /// <summary>
        /// The dialog helpers work as a sequence: set the site URL first, show the form modally
        /// with ShowFormDialog, then read SelectKeyWord once the dialog returns.
        /// </summary>
        internal static void SetSelectKeyWordSiteUrl(object e, object g) {
            ((AgreeLinkExchange_SelectKeyWord)e).SiteUrl = (string)g;
        }
        /// <summary>
        /// Blocks the calling UI thread until the form closes, and returns the DialogResult the
        /// form set, such as OK or Cancel.
        /// </summary>
        internal static DialogResult ShowFormDialog(object e) {
            return ((Form)e).ShowDialog();
        }
        internal static object GetSelectedKeyWord(object e) {
            return ((AgreeLinkExchange_SelectKeyWord)e).SelectKeyWord;
        }
        internal static void SetApplyingKeyWord(object e, object g) {
            ((LinkApplyingSiteItem)e).KeyWord = (string)g;
        }
        /// <summary>
        /// The two count helpers need lists of the exact element type named. A List of a base or
        /// derived item type is a different type and fails the cast.
        /// </summary>
        internal static int GetApplyingItemCount(object e) {
            return ((List<LinkApplyingSiteItem>)e).Count;
        }
        internal static int GetAgreeApplyItemCount(object e) {
            return ((List<LinkAgreeApplySiteItem>)e).Count;
        }
        /// <summary>
        /// The selected-row collection derives from BaseCollection, which is why
        /// GetBaseCollectionCount can count it.
        /// </summary>
        internal static object GetSelectedRows(object e) {
            return ((DataGridView)e).SelectedRows;
        }
        /// <summary>
        /// Accepts any BaseCollection, including the selected-row collection returned above.
        /// </summary>
        internal static int GetBaseCollectionCount(object e) {
            return ((BaseCollection)e).Count;
        }
        internal static object GetToolStripItems(object e) {
            return ((ToolStrip)e).Items;
        }
        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException when g is negative or not below the
        /// collection's item count.
        /// </summary>
        internal static object GetToolStripItemAt(object e, int g) {
            return ((ToolStripItemCollection)e)[g];
        }
        internal static void SetToolStripItemEnabled(object e, bool g) {
            ((ToolStripItem)e).Enabled = g;
        }
        internal static int GetRowCount(object e) {
            return ((DataGridViewRowCollection)e).Count;
        }
        /// <summary>
        /// The returned Name matches the key used by GetToolStripItemByName, so it can be used to
        /// look an item up again.
        /// </summary>
        internal static object GetToolStripItemName(object e) {
            return ((ToolStripItem)e).Name;
        }
        internal static int GetArrangedElementCount(object e) {
            return ((ArrangedElementCollection)e).Count;
        }
        /// <summary>
        /// Yields a DataGridViewRow. Its index within the grid comes from GetBandIndex, because a
        /// row is a DataGridViewBand.
        /// </summary>
        internal static object GetSelectedRowAt(object e, int g) {
            return ((DataGridViewSelectedRowCollection)e)[g];
        }
        /// <summary>
        /// For a row this is its position among the grid's rows. For a shared row that has not been
        /// unshared it is -1.
        /// </summary>
        internal static int GetBandIndex(object e) {
            return ((DataGridViewBand)e).Index;
        }
        /// <summary>
        /// The string indexer returns null when no item has that name, so the result must be
        /// checked before it is used as an item.
        /// </summary>
        internal static object GetToolStripItemByName(object e, object g) {
            return ((ToolStripItemCollection)e)[(string)g];
        }
        internal static object GetClickedItem(object e) {
            return ((ToolStripItemClickedEventArgs)e).ClickedItem;
        }
        internal static void OpenBlacklistManage() {
            CommonMenuItemMethod.BlacklistManage();
        }
        internal static void OpenSite(object e) {
            CommonMenuItemMethod.OpenSite((string)e);
        }
        internal static object GetUrlHost(object e) {
            return DomainHelper.GetUrlHost((string)e);
        }
        internal static void OpenSeoCheck(object e) {
            CommonMenuItemMethod.LorvarixSEOCheck((string)e);
        }
        internal static void CopyKeyword(object e) {
            CommonMenuItemMethod.CopyKeyword((string)e);
        }
        /// <summary>
        /// The callback is cast from object to MethodInvoker, so a null callback passes through
        /// unchanged. Any other delegate type makes the cast throw.
        /// </summary>
        internal static void ShowToast(object e, object g, int i, object m) {
            ToastNotificationManager.Show((Control)e, (string)g, i, (MethodInvoker)m);
        }
        internal static void CopyLink(object e) {
            CommonMenuItemMethod.CopyLink((string)e);
        }
        internal static void CopyQQ(object e) {
            CommonMenuItemMethod.CopyQQ((string)e);
        }
        /// <summary>
        /// Arguments go to the shared menu routine in the same order they arrive: two strings, the
        /// owning control, then the completion callback.
        /// </summary>
        internal static void AddToBlacklist(object e, object g, object i, object m) {
            CommonMenuItemMethod.AddToBlacklist((string)e, (string)g, (Control)i, (MethodInvoker)m);
        }
        /// <summary>
        /// The string result is returned as object, so a caller must cast it back. It can then be
        /// written into an item with SetMyKeyWord or SetOtherKeyWord.
        /// </summary>
        internal static object EditLinkKeyWord(object e, object g, object i) {
            return CommonMenuItemMethod.EditLinkKeyWord((string)e, (string)g, (string)i);
        }
        internal static void SetMyKeyWord(object e, object g) {
            ((LinkAgreeApplySiteItem)e).MyKeyWord = (string)g;
        }
        internal static void SetOtherKeyWord(object e, object g) {
            ((LinkAgreeApplySiteItem)e).OtherKeyWord = (string)g;
        }
        internal static void PostCustomerComplain(object e, object g, object i) {
            CommonMenuItemMethod.PostCustomerComplain((string)e, (string)g, (string)i);
        }
        internal static void OpenLinkCheck(object e) {
            CommonMenuItemMethod.LorvarixLinkCheck((string)e);
        }
        /// <summary>
        /// The integer id is passed unboxed. The four strings keep their order into InitParam.
        /// </summary>
        internal static void InitDownLinkReason(object e, int id, object g, object i, object m, object o) {
            ((DownLinkReason)e).InitParam(id, (string)g, (string)i, (string)m, (string)o);
        }
        /// <summary>
        /// Queues the delegate to run on the thread that owns the control and returns at once with
        /// an IAsyncResult. The control's handle must already exist, or an
        /// InvalidOperationException is thrown.
        /// </summary>
        internal static object BeginInvokeOn(object e, object g) {
            return ((Control)e).BeginInvoke((Delegate)g);
        }
        internal static void SetExportUserId(object e, object g) {
            ((LinkSiteExportParam)e).UserID = (string)g;
        }
        internal static void SetExportSiteUrl(object e, object g) {
            ((LinkSiteExportParam)e).SiteUrl = (string)g;
        }
        internal static void SetExportType(object e, LinkSiteExportType g) {
            ((LinkSiteExportParam)e).ExportType = g;
        }
        internal static void OpenExportForm(object e) {
            CommonMenuItemMethod.OpenExportForm((LinkSiteExportParam)e);
        }
        /// <summary>
        /// Raises ThreadAbortException inside the target thread, which unwinds its finally blocks.
        /// On a thread that has not yet started, the abort takes effect once it starts.
        /// </summary>
        internal static void AbortThread(object e) {
            ((Thread)e).Abort();
        }
        internal static void StopCheckController(object e) {
            ((LinkSiteCheckController)e).Stop();
        }
        internal static int GetFormattingRowIndex(object e) {
            return ((DataGridViewCellFormattingEventArgs)e).RowIndex;
        }
        internal static int GetFormattingColumnIndex(object e) {
            return ((DataGridViewCellFormattingEventArgs)e).ColumnIndex;
        }
        internal static void SetActiveLinkColor(object e, Color g) {
            ((DataGridViewLinkCell)e).ActiveLinkColor = g;
        }
        internal static void SetVisitedLinkColor(object e, Color g) {
            ((DataGridViewLinkCell)e).VisitedLinkColor = g;
        }
        internal static void SetLinkColor(object e, Color g) {
            ((DataGridViewLinkCell)e).LinkColor = g;
        }
        internal static object GetCurrentRow(object e) {
            return ((DataGridView)e).CurrentRow;
        }
        internal static Color GetWhiteColor() {
            return Color.White;
        }
        /// <summary>
        /// Parses with the current culture and throws FormatException for text it cannot read, and
        /// ArgumentNullException for null.
        /// </summary>
        internal static DateTime ParseDateTime(object e) {
            return DateTime.Parse((string)e);
        }
        /// <summary>
        /// Must be paired with ExitLock on the same object from the same thread. Exiting without
        /// owning the lock throws SynchronizationLockException, and an Enter with no Exit leaves
        /// other threads blocked on that object.
        /// </summary>
        internal static void EnterLock(object e) {
            Monitor.Enter(e);
        }
        internal static int GetQueueCount(object e) {
            return ((Queue<LinkAgreeApplySiteItem>)e).Count;
        }
        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind. A local and a UTC value with the
        /// same ticks therefore count as equal here.
        /// </summary>
        internal static bool DateTimesDiffer(DateTime e, DateTime g) {
            return e != g;
        }
        internal static void ExitLock(object e) {
            Monitor.Exit(e);
        }
        internal static short GetUpLinkStatus(object e) {
            return ((LinkAgreeApplySiteItem)e).UpLinkStatus;
        }
        internal static object GetRequestSiteUrl(object e) {
            return ((LinkExchangeActionRequestInfo)e).SiteUrl;
        }
        internal static object GetRequestOtherSiteUrl(object e) {
            return ((LinkExchangeActionRequestInfo)e).OtherSiteUrl;
        }
        internal static object GetRequestOtherKeyWord(object e) {
            return ((LinkExchangeActionRequestInfo)e).OtherKeyWord;
        }
        /// <summary>
        /// The three strings reach the checker in the given order. The returned enum value is
        /// passed back unchanged, for the caller to store, for example with the UpLinkStatus
        /// setters.
        /// </summary>
        internal static LinkSiteCheckStatusEnum CheckLink(object e, object g, object i) {
            return SiteFriendLinkChecker.CheckLink((string)e, (string)g, (string)i);
        }
        internal static void SetUpLinkStatus(object e, short g) {
            ((LinkAgreeApplySiteItem)e).UpLinkStatus = g;
        }
        internal static short GetOtherUpLinkStatus(object e) {
            return ((LinkAgreeApplySiteItem)e).OtherUpLinkStatus;
        }
        internal static void SetOtherUpLinkStatus(object e, short g) {
            ((LinkAgreeApplySiteItem)e).OtherUpLinkStatus = g;
        }
        internal static void SetRequestUpLinkStatus(object e, short g) {
            ((LinkExchangeActionRequestInfo)e).UpLinkStatus = g;
        }
        internal static void SetRequestOtherUpLinkStatus(object e, short g) {
            ((LinkExchangeActionRequestInfo)e).OtherUpLinkStatus = g;
        }
        /// <summary>
        /// string.Concat with objects treats null as empty and calls ToString on the rest, so ("a",
        /// null, 3) gives "a3".
        /// </summary>
        internal static object ConcatThree(object e, object g, object i) {
            return string.Concat(e, g, i);
        }
        /// <summary>
        /// The argument must be an object array. A null array makes Concat throw
        /// ArgumentNullException, while null elements are treated as empty.
        /// </summary>
        internal static object ConcatAll(object e) {
            return string.Concat((object[])e);
        }
        internal static DataGridViewColumnSortMode GetColumnSortMode(object e) {
            return ((DataGridViewColumn)e).SortMode;
        }
        /// <summary>
        /// Together with MoveNext, GetEnumeratorCurrent and DisposeObject, this lets a caller walk
        /// a grid collection one step at a time. MoveNext must return true before Current is read.
        /// </summary>
        internal static object GetCollectionEnumerator(object e) {
            return ((BaseCollection)e).GetEnumerator();
        }
        internal static object GetEnumeratorCurrent(object e) {
            return ((IEnumerator)e).Current;
        }
        internal static object GetColumnHeaderCell(object e) {
            return ((DataGridViewColumn)e).HeaderCell;
        }
        internal static void SetSortGlyphDirection(object e, SortOrder g) {
            ((DataGridViewColumnHeaderCell)e).SortGlyphDirection = g;
        }
        internal static bool MoveNext(object e) {
            return ((IEnumerator)e).MoveNext();
        }
        /// <summary>
        /// Fails with InvalidCastException if the object does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object e) {
            ((IDisposable)e).Dispose();
        }
        internal static SortOrder GetSortGlyphDirection(object e) {
            return ((DataGridViewColumnHeaderCell)e).SortGlyphDirection;
        }
        /// <summary>
        /// Calls the panel's own Dispose overload. Passing true releases the components container
        /// and the managed resources held by the panel.
        /// </summary>
        internal static void DisposeContainer(object e, bool g) {
            ((LnkList)e).Dispose(g);
        }
        internal static void BeginInitComponent(object e) {
            ((ISupportInitialize)e).BeginInit();
        }
        internal static void SuspendControlLayout(object e) {
            ((Control)e).SuspendLayout();
        }
        internal static void SetTabPageLocation(object e, Point g) {
            ((TabPage)e).Location = g;
        }
        internal static void SetControlName(object e, object g) {
            ((Control)e).Name = (string)g;
        }
        internal static void SetControlSize(object e, Size g) {
            ((Control)e).Size = g;
        }
        internal static void SetTabPageTabIndex(object e, int g) {
            ((TabPage)e).TabIndex = g;
        }
        internal static void SetControlTag(object e, object g) {
            ((Control)e).Tag = g;
        }
        internal static void SetTabPageUseVisualStyleBackColor(object e, bool g) {
            ((TabPage)e).UseVisualStyleBackColor = g;
        }
        internal static void SetControlDock(object e, DockStyle g) {
            ((Control)e).Dock = g;
        }
        internal static void SetControlLocation(object e, Point g) {
            ((Control)e).Location = g;
        }
        internal static void SetControlTabIndex(object e, int g) {
            ((Control)e).TabIndex = g;
        }
        /// <summary>
        /// Builds an opaque color with alpha 255. Each component must be between 0 and 255, so
        /// (240, 240, 240) works but 256 throws ArgumentException.
        /// </summary>
        internal static Color ColorFromRgb(int e, int g, int i) {
            return Color.FromArgb(e, g, i);
        }
        internal static void SetCellStyleBackColor(object e, Color g) {
            ((DataGridViewCellStyle)e).BackColor = g;
        }
        internal static void SetAlternatingRowsStyle(object e, object g) {
            ((DataGridView)e).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)g;
        }
        internal static Color GetWindowColor() {
            return SystemColors.Window;
        }
        /// <summary>
        /// Needs the extended grid type from the WinCommon library. A plain DataGridView fails this
        /// cast even though it has the same property.
        /// </summary>
        internal static void SetGridBackgroundColor(object e, Color g) {
            ((WinCommon.CommonControl.DataGridView.DataGridViewEx)e).BackgroundColor = g;
        }
        internal static void SetGridColumnHeadersBorderStyle(object e, DataGridViewHeaderBorderStyle g) {
            ((WinCommon.CommonControl.DataGridView.DataGridViewEx)e).ColumnHeadersBorderStyle = g;
        }
        internal static void SetCellStyleAlignment(object e, DataGridViewContentAlignment g) {
            ((DataGridViewCellStyle)e).Alignment = g;
        }
        internal static Color GetControlColor() {
            return SystemColors.Control;
        }
        internal static void SetColumnHeadersDefaultStyle(object e, object g) {
            ((DataGridView)e).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)g;
        }
    }
}
