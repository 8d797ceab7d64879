/*
 * Static forwarding helpers for the link-monitor control. Each one takes its targets as object,
 * casts them to a concrete WinForms, grid, paging or link-exchange type, and performs a single
 * property read, assignment or call. Callers chain them, passing one helper's result into the
 * next: Rows, then a row by index, then its DefaultCellStyle, then BackColor. The helpers hold no
 * state; everything they touch lives on the passed objects. A wrong runtime type makes the cast
 * throw InvalidCastException, and a null target throws NullReferenceException at the member
 * access.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls.DataGridView;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Utility.LinkExchange;
using CCWin.SkinControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using WinCommon;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;
using WinCommon.Util;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LinkMonitor : UserControl, IMainFunction
	{
		/// <summary>
		/// Delegate.Combine returns the other argument when one is null, so combining with an empty
		/// handler field yields the new handler alone. Both delegates must be of the same type, or
		/// Combine throws ArgumentException.
		/// </summary>
		internal static object CombineDelegate(object first, object second)
		{
			return Delegate.Combine((Delegate)first, (Delegate)second);
		}

		/// <summary>
		/// Returns a constant, so a branch guarded by this call is always taken; AlwaysFalse below
		/// is its opposite.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Delegate.Remove returns source unchanged when value is not in its invocation list, and
		/// null once the last handler is gone. The result must therefore be stored back wherever
		/// the delegate is kept.
		/// </summary>
		internal static object RemoveDelegate(object source, object value)
		{
			return Delegate.Remove((Delegate)source, (Delegate)value);
		}

		internal static object GetImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		internal static object GetLinkTabImage()
		{
			return SkinResource.LinkExchange.linktab;
		}

		/// <summary>
		/// AddStrip cuts the image into pieces as wide as the list's ImageSize, so SetImageSize
		/// must run first. With a 16×16 size, a 64-pixel-wide strip adds four images. The strip's
		/// height must match and its width must be a multiple of that width, or the call throws
		/// ArgumentException.
		/// </summary>
		internal static int AddImageStrip(object images, object image)
		{
			return ((ImageList.ImageCollection)images).AddStrip((Image)image);
		}

		/// <summary>
		/// TabPage.ImageIndex values set through SetTabImageIndex refer into this list, so they
		/// only show an image when the index falls within the images already added.
		/// </summary>
		internal static void SetTabImageList(object tabControl, object imageList)
		{
			((TabControl)tabControl).ImageList = (ImageList)imageList;
		}

		internal static void SetTabImageIndex(object tabPage, int index)
		{
			((TabPage)tabPage).ImageIndex = index;
		}

		internal static void SetColorDepth(object imageList, ColorDepth depth)
		{
			((ImageList)imageList).ColorDepth = depth;
		}

		/// <summary>
		/// This is the size AddImageStrip slices by, so it must be set before the strip is added.
		/// </summary>
		internal static void SetImageSize(object imageList, Size size)
		{
			((ImageList)imageList).ImageSize = size;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetTransparentColor(object imageList, Color color)
		{
			((ImageList)imageList).TransparentColor = color;
		}

		internal static object GetRefreshImage()
		{
			return SkinResource.LinkExchange.refresh;
		}

		/// <summary>
		/// The ImageCollection indexer throws ArgumentOutOfRangeException outside 0 to Count-1.
		/// </summary>
		internal static object GetImageAt(object images, int index)
		{
			return ((ImageList.ImageCollection)images)[index];
		}

		/// <summary>
		/// One of three separate per-state backgrounds on a SkinButton; SetMouseBack and
		/// SetDownBack set the other two.
		/// </summary>
		internal static void SetNormalBack(object button, object image)
		{
			((SkinButton)button).NormlBack = (Image)image;
		}

		internal static void SetMouseBack(object button, object image)
		{
			((SkinButton)button).MouseBack = (Image)image;
		}

		internal static void SetDownBack(object button, object image)
		{
			((SkinButton)button).DownBack = (Image)image;
		}

		/// <summary>
		/// After Dispose the object must not be used again.
		/// </summary>
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		internal static object GetColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}

		/// <summary>
		/// Like the Rows indexer, this throws ArgumentOutOfRangeException for an index outside the
		/// collection.
		/// </summary>
		internal static object GetColumnAt(object columns, int index)
		{
			return ((DataGridViewColumnCollection)columns)[index];
		}

		internal static void SetHeaderCell(object column, object headerCell)
		{
			((DataGridViewColumn)column).HeaderCell = (DataGridViewColumnHeaderCell)headerCell;
		}

		/// <summary>
		/// The handler is attached to the exact header cell object given. It only hears clicks if
		/// that same object was installed on the column through SetHeaderCell.
		/// </summary>
		internal static void AddCheckBoxClickedHandler(object headerCell, object handler)
		{
			((DataGridViewCheckBoxHeaderCell)headerCell).OnCheckBoxClicked += (CheckBoxClickedHandler)handler;
		}

		/// <summary>
		/// The tick is kept on the site object, not in a grid cell; GetSiteChecked reads it back.
		/// </summary>
		internal static void SetSiteChecked(object site, bool isCheck)
		{
			((LinkMonitorSiteInfo)site).IsCheck = isCheck;
		}

		internal static object GetRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		/// <summary>
		/// Valid indexes run from 0 to GetRowCount minus one; any other value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static object GetRowAt(object rows, int index)
		{
			return ((DataGridViewRowCollection)rows)[index];
		}

		/// <summary>
		/// DataGridViewBand covers both rows and columns. Reading DefaultCellStyle creates a style
		/// if none exists, so a colour set on it affects that band only.
		/// </summary>
		internal static object GetDefaultCellStyle(object band)
		{
			return ((DataGridViewBand)band).DefaultCellStyle;
		}

		internal static Color GetSelectionColor()
		{
			return DataGridViewStyle.SelectionColor;
		}

		internal static void SetCellStyleBackColor(object style, Color color)
		{
			((DataGridViewCellStyle)style).BackColor = color;
		}

		internal static Color GetCellBackColor()
		{
			return DataGridViewStyle.CellBackColor;
		}

		internal static int GetRowCount(object rows)
		{
			return ((DataGridViewRowCollection)rows).Count;
		}

		internal static void BeginAsyncInvoke(object helper)
		{
			((AsyncMethodInvokeHelper)helper).BeginInvoke();
		}

		internal static void SetPageCurrent(object pageControl, int page)
		{
			((UcPageControl)pageControl).PageCurrent = page;
		}

		internal static int GetPageCurrent(object pageControl)
		{
			return ((UcPageControl)pageControl).PageCurrent;
		}

		internal static int GetPageSize(object pageControl)
		{
			return ((UcPageControl)pageControl).PageSize;
		}

		internal static void SetGridLoading(object grid, bool loading)
		{
			((DataGridViewEx)grid).Loading = loading;
		}

		internal static void SetRequestStartIndex(object request, int startIndex)
		{
			((LinkMonitorRequestInfo)request).StartIndex = startIndex;
		}

		internal static void SetRequestPageSize(object request, int pageSize)
		{
			((LinkMonitorRequestInfo)request).PageSize = pageSize;
		}

		/// <summary>
		/// GetCurrentUser, GetUserId and SetRequestUserId are chained to copy the logged-in user's
		/// ID onto the request.
		/// </summary>
		internal static object GetCurrentUser()
		{
			return LoginInfo.CurrentUser;
		}

		internal static object GetUserId(object loginInfo)
		{
			return ((LoginInfo)loginInfo).UserID;
		}

		internal static void SetRequestUserId(object request, object userId)
		{
			((LinkMonitorRequestInfo)request).UserID = (string)userId;
		}

		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		internal static int GetComboItemCount(object items)
		{
			return ((ComboBox.ObjectCollection)items).Count;
		}

		/// <summary>
		/// SelectedValue is null when nothing is selected. A null passes through
		/// SetRequestGroupCode's string cast unchanged, while a non-string value throws
		/// InvalidCastException.
		/// </summary>
		internal static object GetSelectedValue(object listControl)
		{
			return ((ListControl)listControl).SelectedValue;
		}

		internal static void SetRequestGroupCode(object request, object groupCode)
		{
			((LinkMonitorRequestInfo)request).GroupCode = (string)groupCode;
		}

		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// A null argument throws NullReferenceException.
		/// </summary>
		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}

		internal static void SetRequestOtherKeyword(object request, object keyword)
		{
			((LinkMonitorRequestInfo)request).OtherKeyword = (string)keyword;
		}

		/// <summary>
		/// Like the other request setters, this copies the string exactly as given; nothing here
		/// trims or validates it.
		/// </summary>
		internal static void SetRequestOtherSite(object request, object site)
		{
			((LinkMonitorRequestInfo)request).OtherSite = (string)site;
		}

		internal static void SetRequestMyKeyword(object request, object keyword)
		{
			((LinkMonitorRequestInfo)request).MyKeyword = (string)keyword;
		}

		internal static void SetRequestMySite(object request, object site)
		{
			((LinkMonitorRequestInfo)request).MySite = (string)site;
		}

		/// <summary>
		/// In virtual mode the grid asks for every cell value through this event. Before indexing
		/// the site list, compare RowIndex with GetSiteCount, since an index equal to Count is out
		/// of range.
		/// </summary>
		internal static int GetCellValueRowIndex(object args)
		{
			return ((DataGridViewCellValueEventArgs)args).RowIndex;
		}

		internal static int GetSiteCount(object sites)
		{
			return ((List<LinkMonitorSiteInfo>)sites).Count;
		}

		internal static int GetCellValueColumnIndex(object args)
		{
			return ((DataGridViewCellValueEventArgs)args).ColumnIndex;
		}

		internal static object GetColumnName(object column)
		{
			return ((DataGridViewColumn)column).Name;
		}

		/// <summary>
		/// String == compares values ordinally and is null-safe: two nulls are equal, one null is
		/// not. StringEqualsValue, by contrast, throws on a null left side.
		/// </summary>
		internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		internal static bool GetSiteChecked(object site)
		{
			return ((LinkMonitorSiteInfo)site).IsCheck;
		}

		/// <summary>
		/// The value assigned here is what the grid displays for that cell in virtual mode.
		/// </summary>
		internal static void SetCellValue(object args, object value)
		{
			((DataGridViewCellValueEventArgs)args).Value = value;
		}

		internal static int GetSiteBR(object site)
		{
			return ((LinkMonitorSiteInfo)site).BR;
		}

		internal static object GetSiteMySite(object site)
		{
			return ((LinkMonitorSiteInfo)site).MySite;
		}

		internal static object GetRowCells(object row)
		{
			return ((DataGridViewRow)row).Cells;
		}

		internal static object GetCellAt(object cells, int index)
		{
			return ((DataGridViewCellCollection)cells)[index];
		}

		/// <summary>
		/// A cell's own Style overrides the row and column defaults for that cell alone.
		/// </summary>
		internal static object GetCellStyle(object cell)
		{
			return ((DataGridViewCell)cell).Style;
		}

		internal static void SetCellStyleForeColor(object style, Color color)
		{
			((DataGridViewCellStyle)style).ForeColor = color;
		}

		internal static object GetSiteMyKeyword(object site)
		{
			return ((LinkMonitorSiteInfo)site).MyKeyword;
		}

		internal static object GetSiteOtherSite(object site)
		{
			return ((LinkMonitorSiteInfo)site).OtherSite;
		}

		internal static object GetSiteOtherKeyword(object site)
		{
			return ((LinkMonitorSiteInfo)site).OtherKeyword;
		}

		internal static Color GetBlack()
		{
			return Color.Black;
		}

		internal static object GetSiteStatus(object site)
		{
			return ((LinkMonitorSiteInfo)site).Status;
		}

		internal static bool IsNullOrEmptyString(object text)
		{
			// True for both null and the empty string.
			return string.IsNullOrEmpty((string)text);
		}

		internal static Color GetGreen()
		{
			return Color.Green;
		}

		internal static Color GetOrange()
		{
			return Color.Orange;
		}

		internal static Color GetRed()
		{
			return Color.Red;
		}

		internal static object GetSiteExportLink(object site)
		{
			return ((LinkMonitorSiteInfo)site).ExportLink;
		}

		internal static object GetSiteUpdateTime(object site)
		{
			return ((LinkMonitorSiteInfo)site).UpdateTime;
		}

		/// <summary>
		/// Passes the raw stored string to SeoDataDisplay.LastUpdateTime; a value that is not a
		/// string throws InvalidCastException at the cast.
		/// </summary>
		internal static object GetLastUpdateTime(object updateTime)
		{
			return SeoDataDisplay.LastUpdateTime((string)updateTime);
		}

		internal static int GetGroupCount(object groups)
		{
			return ((List<LinkMonitorGroupInfo>)groups).Count;
		}

		internal static object GetGroupName(object group)
		{
			return ((LinkMonitorGroupInfo)group).GroupName;
		}

		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// An empty string shows no tooltip for the cell.
		/// </summary>
		internal static void SetCellToolTip(object cell, object toolTip)
		{
			((DataGridViewCell)cell).ToolTipText = (string)toolTip;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, so Concat(null, "x") gives "x".
		/// </summary>
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static void LogWarn(object message)
		{
			LogHelper.Warn((string)message);
		}

		/// <summary>
		/// RowIndex is -1 when the column header is clicked, and ColumnIndex is -1 for the row
		/// header. Check both before indexing rows or columns.
		/// </summary>
		internal static int GetMouseRowIndex(object args)
		{
			return ((DataGridViewCellMouseEventArgs)args).RowIndex;
		}

		internal static int GetMouseColumnIndex(object args)
		{
			return ((DataGridViewCellMouseEventArgs)args).ColumnIndex;
		}

		internal static int GetColumnCount(object grid)
		{
			return ((DataGridView)grid).ColumnCount;
		}

		/// <summary>
		/// With cutOverflow true, only the visible part of the cell is returned, and
		/// Rectangle.Empty comes back when the cell is not displayed.
		/// </summary>
		internal static Rectangle GetCellDisplayRectangle(object grid, int columnIndex, int rowIndex, bool cutOverflow)
		{
			return ((DataGridView)grid).GetCellDisplayRectangle(columnIndex, rowIndex, cutOverflow);
		}

		/// <summary>
		/// For a DataGridViewCellMouseEventArgs, X is measured from the cell's left edge. It can
		/// therefore be compared with widths from GetCellDisplayRectangle without subtracting the
		/// cell's position.
		/// </summary>
		internal static int GetMouseX(object args)
		{
			return ((MouseEventArgs)args).X;
		}

		/// <summary>
		/// Returns the button the user chose; only DialogResult.Yes counts as confirmation.
		/// </summary>
		internal static DialogResult ShowYesNoTips(object message)
		{
			return MessageExUtil.ShowYesNoAndTips((string)message);
		}

		internal static int GetSiteId(object site)
		{
			return ((LinkMonitorSiteInfo)site).ID;
		}

		/// <summary>
		/// string.Concat(object) gives an empty string for null and ToString otherwise, so an ID of
		/// 42 becomes "42".
		/// </summary>
		internal static object ConcatObject(object value)
		{
			return string.Concat(value);
		}

		/// <summary>
		/// All IDs to delete travel as one string. The bool from DelSite is passed back unchanged.
		/// </summary>
		internal static bool DeleteSite(object userId, object siteIds)
		{
			return LinkMonitorSite.DelSite((string)userId, (string)siteIds);
		}

		internal static DialogResult ShowFormDialog(object form)
		{
			// ShowDialog blocks until the form closes and reports how it was closed.
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// RowIndex is -1 for header cells, as with the mouse variant.
		/// </summary>
		internal static int GetCellRowIndex(object args)
		{
			return ((DataGridViewCellEventArgs)args).RowIndex;
		}

		internal static int GetCellColumnIndex(object args)
		{
			return ((DataGridViewCellEventArgs)args).ColumnIndex;
		}

		internal static void NavigateToUrl(object url)
		{
			OpenIE2Url.Nav2Url((string)url);
		}

		internal static object GetSelectedRows(object grid)
		{
			return ((DataGridView)grid).SelectedRows;
		}

		/// <summary>
		/// DataGridViewSelectedRowCollection derives from BaseCollection, so a SelectedRows result
		/// can be counted here; 0 means no row is selected.
		/// </summary>
		internal static int GetCollectionCount(object collection)
		{
			return ((BaseCollection)collection).Count;
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static object GetItemsEnumerator(object items)
		{
			// The enumerator starts before the first item: MoveNextItem must return true before
			// GetEnumeratorCurrent is read.
			return ((ArrangedElementCollection)items).GetEnumerator();
		}

		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		internal static object GetToolStripItemName(object item)
		{
			return ((ToolStripItem)item).Name;
		}

		internal static bool StringEqualsValue(object left, object right)
		{
			// Calls Equals on the left value, so a null left throws NullReferenceException;
			// otherwise it compares ordinally, like StringEquals.
			return ((string)left).Equals((string)right);
		}

		/// <summary>
		/// A disabled item is greyed out and does not respond to clicks.
		/// </summary>
		internal static void SetToolStripItemEnabled(object item, bool enabled)
		{
			((ToolStripItem)item).Enabled = enabled;
		}

		/// <summary>
		/// Returns false once the enumerator has passed the last item, which ends the loop over the
		/// tool strip's items.
		/// </summary>
		internal static bool MoveNextItem(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}
	}
}
