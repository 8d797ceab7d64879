/*
 * Thin static adapters for the MySite control. Each takes loosely typed object arguments, casts
 * them to one concrete WinForms, CSkin or model type, and reads or writes a single member or makes
 * a single call. Grid access chains through them: GetGridRows to GetRowAt to GetRowCells to
 * GetCellAt, ending in a setter such as SetCellToolTipText. Tool strip items are walked with
 * GetItemsEnumerator, MoveEnumeratorNext and GetEnumeratorCurrent. Export settings are written
 * onto one LinkSiteExportParam and then passed to OpenExportForm. The only shared state is read
 * through the static linkSiteUpdateLimit field and VIPLimit, and a wrongly typed argument always
 * throws InvalidCastException.
 */
namespace Lorvarix.LinkExchange.UserControls
{
	using Lorvarix.Data.Model.LinkExchange;
	using Lorvarix.Data.Model.LinkExchange.ApiResponse;
	using Lorvarix.Data.Model.User;
	using Lorvarix.LinkExchange.Common;
	using Lorvarix.LinkExchange.Controls;
	using Lorvarix.LinkExchange.Forms;
	using Lorvarix.Utility.LinkExchange;
	using CCWin.SkinControl;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Windows.Forms;
	using WinCommon;
	using WinControlEx;

	public partial class MySite : UserControl, IMainFunction
	{
		/// <summary>
		/// NoInlining keeps the JIT from merging this call into its caller, so every helper here
		/// runs as its own call. The cast to LinkMySiteItem throws for any other type, and a null
		/// item passes the cast but fails on the property read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGooglePR(object item)
		{
			return ((LinkMySiteItem) item).GooglePR;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLinkType(object item)
		{
			return ((LinkMySiteItem) item).LinkType;
		}

		/// <summary>
		/// Like GetGooglePR and GetLinkType, this returns the property typed as object, so callers
		/// must cast the result back before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLorvarixWordsNum(object item)
		{
			return ((LinkMySiteItem) item).LorvarixWordsNum;
		}

		/// <summary>
		/// Returns int directly, so a caller can do arithmetic or comparisons on ExportLinkNum
		/// without casting, unlike the object-typed getters above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetExportLinkNum(object item)
		{
			return ((LinkMySiteItem) item).ExportLinkNum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBackLink(object item)
		{
			return ((LinkMySiteItem) item).BackLink;
		}

		/// <summary>
		/// The argument is a raw text value rather than a LinkMySiteItem. It is cast to string and
		/// passed unchanged to SeoDataDisplay.LastUpdateTime, which produces the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastUpdateTime(object text)
		{
			return SeoDataDisplay.LastUpdateTime((string) text);
		}

		/// <summary>
		/// Together with GetMustSiteAuth and GetSiteStatus, this returns a bool flag read straight
		/// from the item, with no defaulting: a null item throws rather than returning false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIsRemoving(object item)
		{
			return ((LinkMySiteItem) item).IsRemoving;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetMustSiteAuth(object item)
		{
			return ((LinkMySiteItem) item).MustSiteAuth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetSiteStatus(object item)
		{
			return ((LinkMySiteItem) item).SiteStatus;
		}

		/// <summary>
		/// Entry point of the grid access chain. The returned row collection is what GetRowAt and
		/// GetRowCount expect as their first argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid)
		{
			return ((DataGridView) grid).Rows;
		}

		/// <summary>
		/// Reading a row through the DataGridViewRowCollection indexer unshares that row in
		/// WinForms. An index outside 0 to Count minus one throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index)
		{
			return ((DataGridViewRowCollection) rows)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCells(object row)
		{
			return ((DataGridViewRow) row).Cells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellAt(object cells, int index)
		{
			return ((DataGridViewCellCollection) cells)[index];
		}

		/// <summary>
		/// The cell's ToolTipText is shown only when the grid's ShowCellToolTips is on. A null text
		/// passes the string cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellToolTipText(object cell, object text)
		{
			((DataGridViewCell) cell).ToolTipText = (string) text;
		}

		/// <summary>
		/// The DataGridView indexer takes the column first and the row second, so GetGridCell(grid,
		/// 2, 5) returns the cell in column 2 of row 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridCell(object grid, int column, int row)
		{
			return ((DataGridView) grid)[column, row];
		}

		/// <summary>
		/// Reading DataGridViewCell.Style creates a per-cell style object if the cell has none yet.
		/// A ForeColor set through SetStyleForeColor therefore affects only that cell, not the
		/// column or the grid defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellStyle(object cell)
		{
			return ((DataGridViewCell) cell).Style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleForeColor(object style, Color color)
		{
			((DataGridViewCellStyle) style).ForeColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedRows(object grid)
		{
			return ((DataGridView) grid).SelectedRows;
		}

		/// <summary>
		/// The cast is to BaseCollection, which DataGridViewSelectedRowCollection derives from, so
		/// this counts selected rows. DataGridViewRowCollection does not derive from
		/// BaseCollection, which is why all rows are counted through GetRowCount instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object collection)
		{
			return ((BaseCollection) collection).Count;
		}

		/// <summary>
		/// These three setters work only on DataGridViewLinkCell, and any other cell type fails the
		/// cast. ActiveLinkColor applies while the link is being clicked, and VisitedLinkColor
		/// applies once the cell's LinkVisited is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetActiveLinkColor(object cell, Color color)
		{
			((DataGridViewLinkCell) cell).ActiveLinkColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisitedLinkColor(object cell, Color color)
		{
			((DataGridViewLinkCell) cell).VisitedLinkColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkColor(object cell, Color color)
		{
			((DataGridViewLinkCell) cell).LinkColor = color;
		}

		/// <summary>
		/// CurrentRow is null when the grid has no current cell, for example when it is empty, so
		/// the result must be checked before it is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentRow(object grid)
		{
			return ((DataGridView) grid).CurrentRow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		/// <summary>
		/// In DataGridViewCellMouseEventArgs, a RowIndex of -1 means the column header row and a
		/// ColumnIndex of -1 means the row header column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseRowIndex(object args)
		{
			return ((DataGridViewCellMouseEventArgs) args).RowIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseColumnIndex(object args)
		{
			return ((DataGridViewCellMouseEventArgs) args).ColumnIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnCount(object grid)
		{
			return ((DataGridView) grid).ColumnCount;
		}

		/// <summary>
		/// With cutOverflow true, only the visible part of the cell is returned. A cell that is
		/// scrolled out of view gives Rectangle.Empty, whose width and height are both 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetCellDisplayRectangle(object grid, int column, int row, bool cutOverflow)
		{
			return ((DataGridView) grid).GetCellDisplayRectangle(column, row, cutOverflow);
		}

		/// <summary>
		/// Takes any MouseEventArgs. When given DataGridViewCellMouseEventArgs, X is measured from
		/// the cell's left edge, not the grid's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseX(object args)
		{
			return ((MouseEventArgs) args).X;
		}

		/// <summary>
		/// Returns the DialogResult from MessageExUtil.ShowYesNoAndTips, so the caller can branch
		/// on whether the user answered yes or no.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowYesNoTips(object message)
		{
			return MessageExUtil.ShowYesNoAndTips((string) message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAddFormSiteUrl(object form, object url)
		{
			((MySiteAdd) form).SiteUrl = (string) url;
		}

		/// <summary>
		/// Stop is called on the controller and Abort on the thread, and each helper does only that
		/// one call. Thread.Abort raises ThreadAbortException inside the target thread.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StopSeoController(object controller)
		{
			((LinkSiteSeoController) controller).Stop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AbortThread(object thread)
		{
			((Thread) thread).Abort();
		}

		/// <summary>
		/// For cell formatting events, a RowIndex or ColumnIndex of -1 likewise refers to a header
		/// cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFormattingRowIndex(object args)
		{
			return ((DataGridViewCellFormattingEventArgs) args).RowIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFormattingColumnIndex(object args)
		{
			return ((DataGridViewCellFormattingEventArgs) args).ColumnIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip) toolStrip).Items;
		}

		/// <summary>
		/// ToolStripItemCollection derives from ArrangedElementCollection, so the Items from
		/// GetToolStripItems can be enumerated here. MoveEnumeratorNext must return true before
		/// GetEnumeratorCurrent gives a valid item, and Current is invalid once MoveNext returns
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemsEnumerator(object collection)
		{
			return ((System.Windows.Forms.Layout.ArrangedElementCollection) collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((System.Collections.IEnumerator) enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowCount(object rows)
		{
			return ((DataGridViewRowCollection) rows).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemName(object item)
		{
			return ((ToolStripItem) item).Name;
		}

		/// <summary>
		/// Setting Enabled on a ToolStripItem greys it out and blocks its click events. Items are
		/// told apart by the string from GetItemName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemEnabled(object item, bool enabled)
		{
			((ToolStripItem) item).Enabled = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveEnumeratorNext(object enumerator)
		{
			return ((System.Collections.IEnumerator) enumerator).MoveNext();
		}

		/// <summary>
		/// Works on any IDisposable, including enumerators and forms. A non-disposable argument
		/// throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable) disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetClickedItem(object args)
		{
			return ((ToolStripItemClickedEventArgs) args).ClickedItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedRowAt(object rows, int index)
		{
			return ((DataGridViewSelectedRowCollection) rows)[index];
		}

		/// <summary>
		/// The URL is cast to string and passed to CommonMenuItemMethod.LorvarixSEOCheck, which
		/// does all the checking.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunSeoCheck(object url)
		{
			CommonMenuItemMethod.LorvarixSEOCheck((string) url);
		}

		/// <summary>
		/// The export setters only write fields on the LinkSiteExportParam. The values must be in
		/// place before the object is handed to OpenExportForm if they are to be part of that
		/// call's input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExportUserId(object param, object userId)
		{
			((LinkSiteExportParam) param).UserID = (string) userId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExportSiteUrl(object param, object url)
		{
			((LinkSiteExportParam) param).SiteUrl = (string) url;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExportIsSitePage(object param, bool isSitePage)
		{
			((LinkSiteExportParam) param).IsSitePage = isSitePage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExportType(object param, LinkSiteExportType exportType)
		{
			((LinkSiteExportParam) param).ExportType = exportType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void OpenExportForm(object param)
		{
			CommonMenuItemMethod.OpenExportForm((LinkSiteExportParam) param);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFilterKeyword(object filterBar, object keyword)
		{
			((FilterBar) filterBar).Keyword = (string) keyword;
		}

		/// <summary>
		/// TabControlEventArgs.TabPage is null when the selection change leaves no page selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedTabPage(object args)
		{
			return ((TabControlEventArgs) args).TabPage;
		}

		/// <summary>
		/// Layout suspension is counted in WinForms, so every SuspendLayout, whether through this
		/// helper or through BeginControlLayout, needs a matching ResumeControlLayout before layout
		/// runs again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control) control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearColumns(object columns)
		{
			((DataGridViewColumnCollection) columns).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control) control).Text = (string) text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderText(object column, object text)
		{
			((DataGridViewColumn) column).HeaderText = (string) text;
		}

		/// <summary>
		/// DataGridView requires FillWeight to be greater than 0, and the weights of all columns
		/// together may not exceed 65535. Otherwise the setter throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnFillWeight(object column, float weight)
		{
			((DataGridViewColumn) column).FillWeight = weight;
		}

		/// <summary>
		/// DisplayIndex must lie between 0 and the column count minus one, and the column must
		/// already belong to a grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnDisplayIndex(object column, int index)
		{
			((DataGridViewColumn) column).DisplayIndex = index;
		}

		/// <summary>
		/// The range must be an actual DataGridViewColumn array. A column that already belongs to
		/// another grid makes AddRange throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumnRange(object columns, object range)
		{
			((DataGridViewColumnCollection) columns).AddRange((DataGridViewColumn[]) range);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control) control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control) control).Controls;
		}

		/// <summary>
		/// Adding a control to a ControlCollection makes it a child of the collection's owner, and
		/// a control that already has a parent is moved, not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection) controls).Add((Control) control);
		}

		/// <summary>
		/// A null argument passes the string cast and gives true, but a non-string object throws
		/// InvalidCastException instead of returning false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyText(object text)
		{
			return string.IsNullOrEmpty((string) text);
		}

		/// <summary>
		/// Both limits are read fresh on every call, from VIPLimit and from the static
		/// linkSiteUpdateLimit, and nothing is cached here. The per-day maximum and today's count
		/// come back as int, so they can be compared directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMaxUpdateTimesPerDay()
		{
			return VIPLimit.MaxUpdateExchangeTimesPerDay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTodayUpdateTimes()
		{
			return linkSiteUpdateLimit.GetCurDateUpdateTimes();
		}

		/// <summary>
		/// The interval for one site URL, from linkSiteUpdateLimit, and the VIPLimit maximum
		/// interval are both returned as double, so they share one numeric type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetUpdateInterval(object url)
		{
			return linkSiteUpdateLimit.GetUpdateInterval((string) url);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetMaxUpdateInterval()
		{
			return VIPLimit.MaxUpdateExchangeTimesInterval;
		}

		/// <summary>
		/// Dispose(bool) is protected, so it can only be called from inside MySite, as here.
		/// Passing true releases managed components as well as unmanaged ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeContainer(object container, bool disposing)
		{
			((MySite) container).Dispose(disposing);
		}

		/// <summary>
		/// BeginInit defers a component's initialization-dependent work until EndInit is called on
		/// the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object component)
		{
			((ISupportInitialize) component).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginControlLayout(object control)
		{
			((Control) control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object control, DockStyle dock)
		{
			((Control) control).Dock = dock;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location)
		{
			((Control) control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control) control).Name = (string) name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object control, Padding padding)
		{
			((Control) control).Padding = padding;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size)
		{
			((Control) control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object control, int tabIndex)
		{
			((Control) control).TabIndex = tabIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object control, bool autoSize)
		{
			((Control) control).AutoSize = autoSize;
		}

		/// <summary>
		/// The cast is to UserControl, so any other control type throws. AutoSizeMode takes effect
		/// only while the control's AutoSize is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeMode(object control, AutoSizeMode mode)
		{
			((UserControl) control).AutoSizeMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHideClassList(object filterBar, bool value)
		{
			((FilterBar) filterBar).HideClassList = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHideSiteList(object filterBar, bool value)
		{
			((FilterBar) filterBar).HideSiteList = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object control, Padding margin)
		{
			((Control) control).Margin = margin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedSiteIndex(object filterBar, int value)
		{
			((FilterBar) filterBar).SelectedSiteIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedSiteTypeIndex(object filterBar, int value)
		{
			((FilterBar) filterBar).SelectedSiteTypeIndex = value;
		}

		/// <summary>
		/// Event subscription with += adds to the handler list, so subscribing the same handler
		/// twice makes it run twice for each KeywordSearch or RefreshData event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeywordSearchHandler(object filterBar, object handler)
		{
			((FilterBar) filterBar).KeywordSearch += (KeywordSearchHandler) handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRefreshDataHandler(object filterBar, object handler)
		{
			((FilterBar) filterBar).RefreshData += (EventHandler) handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonControlState(object button, CCWin.SkinClass.ControlState state)
		{
			((SkinButton) button).ControlState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonDownBack(object button, object image)
		{
			((SkinButton) button).DownBack = (Image) image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonMouseBack(object button, object image)
		{
			((SkinButton) button).MouseBack = (Image) image;
		}

		/// <summary>
		/// Writes CSkin's NormlBack image, the button's resting background. DownBack and MouseBack
		/// cover the pressed and hover states.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonNormalBack(object button, object image)
		{
			((SkinButton) button).NormlBack = (Image) image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase) button).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control) control).Click += (EventHandler) handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageCount(object pageControl, int count)
		{
			((UcPageControl) pageControl).PageCount = count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageSize(object pageControl, int size)
		{
			((UcPageControl) pageControl).PageSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageSizeIndex(object pageControl, int index)
		{
			((UcPageControl) pageControl).PageSizeIndex = index;
		}

		/// <summary>
		/// The handler must be an EventPagingHandler delegate. Any other delegate type throws on
		/// the cast before the subscription is made.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPagingHandler(object pageControl, object handler)
		{
			((UcPageControl) pageControl).EventPaging += (EventPagingHandler) handler;
		}

		/// <summary>
		/// With TabSizeMode.Fixed, both the width and the height of ItemSize apply to every tab.
		/// With Normal, only the height is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemSize(object tabControl, Size size)
		{
			((TabControl) tabControl).ItemSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabSelectedIndex(object tabControl, int index)
		{
			((TabControl) tabControl).SelectedIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabSizeMode(object tabControl, TabSizeMode mode)
		{
			((TabControl) tabControl).SizeMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTabSelectedHandler(object tabControl, object handler)
		{
			((TabControl) tabControl).Selected += (TabControlEventHandler) handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object tabPage, Point location)
		{
			((TabPage) tabPage).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageTabIndex(object tabPage, int tabIndex)
		{
			((TabPage) tabPage).TabIndex = tabIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageUseVisualStyleBackColor(object tabPage, bool value)
		{
			((TabPage) tabPage).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Color.FromArgb with three arguments gives a fully opaque color: ColorFromRgb(255, 0, 0)
		/// returns red with alpha 255. Any component outside 0 to 255 throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}
	}
}
