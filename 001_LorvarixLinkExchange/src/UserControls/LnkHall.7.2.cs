/*
 * Gives LnkHall a set of static pass-through helpers. Most take their arguments typed as object,
 * cast them to a concrete grid, event, skin-control, form or link-exchange model type, and then
 * read one member, set one member, subscribe one handler or forward to one library call. The
 * helpers fall loosely into grid event and cell accessors, LinkExchangeCenterItem field readers,
 * apply-request setters, dialog and message calls, and layout setters used while building
 * controls. No state is kept between calls. The casting helpers depend on the caller passing
 * exactly the expected type: a mismatch raises InvalidCastException, and a null target raises
 * NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Business.LinkExchange;
using Lorvarix.Data.Common;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.AdvertisementVideo;
using Lorvarix.Data.Model.Lorvarix;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Business;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Utility;
using WinCommon;
using WinCommon.CommonControl.DataGridView;
using WinCommon.Util;
using Timer = System.Windows.Forms.Timer;
namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LnkHall : UserControl, IMainFunction
	{
		/// <summary>
		/// Only valid for events that really carry MouseEventArgs; a plain EventArgs from a
		/// non-mouse event makes the cast throw.
		/// </summary>
		internal static MouseButtons GetMouseButton(object e)
		{
			return (((MouseEventArgs)e)).Button;
		}

		internal static object GetGridColumns(object e)
		{
			return (((DataGridView)e)).Columns;
		}

		/// <summary>
		/// For a click on the row-header column the grid reports ColumnIndex -1, so callers must
		/// not use the result as a column index unchecked.
		/// </summary>
		internal static int GetCellMouseColumnIndex(object e)
		{
			return (((DataGridViewCellMouseEventArgs)e)).ColumnIndex;
		}

		/// <summary>
		/// The index must lie within 0 to Count-1, or the collection indexer throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static object GetColumnAt(object e, int g)
		{
			return (((DataGridViewColumnCollection)e))[g];
		}

		/// <summary>
		/// Lets a header-click handler check the mode, for example NotSortable, before building a
		/// sort column.
		/// </summary>
		internal static DataGridViewColumnSortMode GetColumnSortMode(object e)
		{
			return (((DataGridViewColumn)e)).SortMode;
		}

		internal static object GetColumnName(object e)
		{
			return (((DataGridViewColumn)e)).Name;
		}

		internal static void SetSortColumnOrder(object e, SortOrder value)
		{
			(((GridSortColumn)e)).Order = value;
		}

		internal static void SetSortColumnName(object e, object g)
		{
			(((GridSortColumn)e)).Name = (string)g;
		}

		/// <summary>
		/// The row and column of a DataGridViewCellValueEventArgs identify the cell being requested
		/// when the grid runs in virtual mode.
		/// </summary>
		internal static int GetCellValueRowIndex(object e)
		{
			return (((DataGridViewCellValueEventArgs)e)).RowIndex;
		}

		internal static int GetCellValueColumnIndex(object e)
		{
			return (((DataGridViewCellValueEventArgs)e)).ColumnIndex;
		}

		internal static bool GetItemAuthStatus(object e)
		{
			return (((LinkExchangeCenterItem)e)).AuthStatus;
		}

		/// <summary>
		/// Whatever is assigned here is what the grid displays for the requested cell; leaving
		/// Value unset shows an empty cell.
		/// </summary>
		internal static void SetCellValue(object e, object g)
		{
			(((DataGridViewCellValueEventArgs)e)).Value = g;
		}

		internal static object GetItemBaiduShoulu(object e)
		{
			return (((LinkExchangeCenterItem)e)).Baidu_Shoulu;
		}

		internal static object GetDisplayValue(object e)
		{
			return SeoDataDisplay.DisplayValue((string)e);
		}

		/// <summary>
		/// The first argument is the format string. For example, "{0}/{1}" with 3 and 5 yields
		/// "3/5"; a null format makes string.Format throw ArgumentNullException.
		/// </summary>
		internal static object FormatTwo(object e, object g, object i)
		{
			return string.Format((string)e, g, i);
		}

		internal static object GetItemWordsNum(object e)
		{
			return (((LinkExchangeCenterItem)e)).LorvarixWordsNum;
		}

		internal static object GetItemBaiduRank(object e)
		{
			return (((LinkExchangeCenterItem)e)).BaiduRank;
		}

		internal static object GetItemExportLinkNum(object e)
		{
			return (((LinkExchangeCenterItem)e)).ExportLinkNum;
		}

		internal static object GetItemBackLink(object e)
		{
			return (((LinkExchangeCenterItem)e)).BackLink;
		}

		internal static object GetItemGoogleShoulu(object e)
		{
			return (((LinkExchangeCenterItem)e)).Google_Shoulu;
		}

		internal static object GetItemGooglePR(object e)
		{
			return (((LinkExchangeCenterItem)e)).GooglePR;
		}

		/// <summary>
		/// Returns a real bool, so the caller can pass it straight to GetOnlineState without
		/// unboxing.
		/// </summary>
		internal static bool GetItemIsOnline(object e)
		{
			return (((LinkExchangeCenterItem)e)).IsOnline;
		}

		internal static object GetOnlineState(bool e)
		{
			return SeoDataDisplay.GetOnlineState(e);
		}

		internal static object GetItemLastUpdateTime(object e)
		{
			return (((LinkExchangeCenterItem)e)).LastUpdateTime;
		}

		internal static object FormatLastUpdateTime(object e)
		{
			return SeoDataDisplay.LastUpdateTime((string)e);
		}

		internal static object GetItemSo360Shoulu(object e)
		{
			return (((LinkExchangeCenterItem)e)).So360_Shoulu;
		}

		internal static object GetItemLinkTypeName(object e)
		{
			return (((LinkExchangeCenterItem)e)).LinkTypeName;
		}

		/// <summary>
		/// Single-placeholder form of FormatTwo: "{0} times" with 4 gives "4 times".
		/// </summary>
		internal static object FormatOne(object e, object g)
		{
			return string.Format((string)e, g);
		}

		internal static object GetItemSiteTypeName(object e)
		{
			return (((LinkExchangeCenterItem)e)).SiteTypeName;
		}

		/// <summary>
		/// Returns short rather than object, so the caller can compare or do arithmetic on the
		/// count directly.
		/// </summary>
		internal static short GetItemExchangeSuccessTimes(object e)
		{
			return (((LinkExchangeCenterItem)e)).ExchangeSuccessTimes;
		}

		internal static object GetItemUserID(object e)
		{
			return (((LinkExchangeCenterItem)e)).UserID;
		}

		internal static bool GetItemChecked(object e)
		{
			return (((LinkExchangeCenterItem)e)).Checked;
		}

		internal static object GetGridRows(object e)
		{
			return (((DataGridView)e)).Rows;
		}

		/// <summary>
		/// Row indexes follow the same 0 to Count-1 rule as the column indexer.
		/// </summary>
		internal static object GetRowAt(object e, int g)
		{
			return (((DataGridViewRowCollection)e))[g];
		}

		internal static object GetRowCells(object e)
		{
			return (((DataGridViewRow)e)).Cells;
		}

		internal static object GetCellAt(object e, int g)
		{
			return (((DataGridViewCellCollection)e))[g];
		}

		/// <summary>
		/// A null argument casts to a null string, which clears the tooltip instead of throwing.
		/// </summary>
		internal static void SetCellToolTipText(object e, object g)
		{
			(((DataGridViewCell)e)).ToolTipText = (string)g;
		}

		internal static int GetFormattingRowIndex(object e)
		{
			return (((DataGridViewCellFormattingEventArgs)e)).RowIndex;
		}

		/// <summary>
		/// The column is chosen by its name and the row by its index, so renaming a grid column
		/// breaks every caller that passes the old name.
		/// </summary>
		internal static object GetGridCell(object e, object g, int i)
		{
			return (((DataGridView)e))[(string)g, i];
		}

		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		/// <summary>
		/// The cast succeeds only for link cells; a text or checkbox cell in that column would
		/// throw.
		/// </summary>
		internal static void SetLinkCellColor(object e, Color g)
		{
			(((DataGridViewLinkCell)e)).LinkColor = g;
		}

		internal static int GetCellEventColumnIndex(object e)
		{
			return (((DataGridViewCellEventArgs)e)).ColumnIndex;
		}

		/// <summary>
		/// For header-row clicks RowIndex is -1, which a caller must reject before indexing rows or
		/// items.
		/// </summary>
		internal static int GetCellEventRowIndex(object e)
		{
			return (((DataGridViewCellEventArgs)e)).RowIndex;
		}

		/// <summary>
		/// The caller decides what to do by comparing the returned DialogResult with Yes or No.
		/// </summary>
		internal static DialogResult ShowYesNoTips(object e)
		{
			return MessageExUtil.ShowYesNoAndTips((string)e);
		}

		internal static void SetTabName(object e, object g)
		{
			(((ChangeMainFormTabEventArgs)e)).TabName = (string)g;
		}

		internal static void SetRequestApplyUserID(object e, object g)
		{
			(((LinkApplySiteRequestInfo)e)).ApplyUserID = (string)g;
		}

		internal static void SetRequestSiteUrl(object e, object g)
		{
			(((LinkApplySiteRequestInfo)e)).SiteUrl = (string)g;
		}

		internal static void SetRequestUserID(object e, object g)
		{
			(((LinkApplySiteRequestInfo)e)).UserID = (string)g;
		}

		internal static UserTypeEnum GetLoginUserType(object e)
		{
			return (((LoginInfo)e)).UserType;
		}

		internal static void SetRequestVipType(object e, object g)
		{
			(((LinkApplySiteRequestInfo)e)).VipType = (string)g;
		}

		internal static void SetApplyFormRequestInfo(object e, object g)
		{
			(((frmApplyForExchange)e)).RequestInfo = (LinkApplySiteRequestInfo)g;
		}

		/// <summary>
		/// Blocks until the form closes and makes the second argument the dialog's owner window.
		/// </summary>
		internal static DialogResult ShowDialogWithOwner(object e, object g)
		{
			return (((Form)e)).ShowDialog((IWin32Window)g);
		}

		internal static void DisposeObject(object e)
		{
			(((IDisposable)e)).Dispose();
		}

		internal static void SetItemChecked(object e, bool g)
		{
			(((LinkExchangeCenterItem)e)).Checked = g;
		}

		internal static object GetExceptionMessage(object e)
		{
			return (((Exception)e)).Message;
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, so "abc" with null gives "abc".
		/// </summary>
		internal static object ConcatTwo(object e, object g)
		{
			return string.Concat((string)e, (string)g);
		}

		internal static void LogWarn(object e)
		{
			LogHelper.Warn((string)e);
		}

		internal static bool GetHeaderCheckedState(object e)
		{
			return (((DataGridViewCheckBoxHeaderEventArgs)e)).CheckedState;
		}

		internal static Keys GetKeyCode(object e)
		{
			return (((KeyEventArgs)e)).KeyCode;
		}

		internal static void SetKeyHandled(object e, bool g)
		{
			(((KeyEventArgs)e)).Handled = g;
		}

		internal static DialogResult ShowTips(object e)
		{
			return MessageExUtil.ShowTips((string)e);
		}

		/// <summary>
		/// Each element is turned into text and nulls count as empty. For example, {"Total ", 3, "
		/// items"} gives "Total 3 items". The argument must be an object[], or the cast throws.
		/// </summary>
		internal static object ConcatAll(object e)
		{
			return string.Concat((object[])e);
		}

		internal static void SetRequestDetails(object e, object g)
		{
			(((LinkApplySiteRequestInfo)e)).Details = (string)g;
		}

		internal static DialogResult ShowDialogModal(object e)
		{
			return (((Form)e)).ShowDialog();
		}

		/// <summary>
		/// A static method cannot call base.Dispose, so it goes through the private instance method
		/// below to reach the UserControl implementation.
		/// </summary>
		internal static void DisposeContainer(object e, bool g)
		{
			(((LnkHall)e)).DisposeBase(g);
		}

		/// <summary>
		/// Forwards the disposing flag unchanged. True releases managed resources as well as
		/// unmanaged ones.
		/// </summary>
		private void DisposeBase(bool g)
		{
			base.Dispose(g);
		}

		internal static void SuspendControlLayout(object e)
		{
			(((Control)e)).SuspendLayout();
		}

		/// <summary>
		/// In initialization code, BeginInit must later be matched by EndInit on the same object,
		/// or deferred setup never completes.
		/// </summary>
		internal static void BeginInitialize(object e)
		{
			(((ISupportInitialize)e)).BeginInit();
		}

		internal static void SuspendPanelLayout(object e)
		{
			(((Control)e)).SuspendLayout();
		}

		internal static object GetControls(object e)
		{
			return (((Control)e)).Controls;
		}

		/// <summary>
		/// Adding the control also sets its Parent to the collection's owner, so the control is
		/// removed from any previous parent.
		/// </summary>
		internal static void AddControl(object e, object g)
		{
			(((Control.ControlCollection)e)).Add((Control)g);
		}

		internal static void SetDock(object e, DockStyle g)
		{
			(((Control)e)).Dock = g;
		}

		internal static void SetLocation(object e, Point g)
		{
			(((Control)e)).Location = g;
		}

		internal static void SetControlName(object e, object g)
		{
			(((Control)e)).Name = (string)g;
		}

		internal static void SetPadding(object e, Padding g)
		{
			(((Control)e)).Padding = g;
		}

		internal static void SetSize(object e, Size g)
		{
			(((Control)e)).Size = g;
		}

		internal static void SetTabIndex(object e, int g)
		{
			(((Control)e)).TabIndex = g;
		}

		internal static void SetMargin(object e, Padding g)
		{
			(((Control)e)).Margin = g;
		}

		internal static void SetText(object e, object g)
		{
			(((Control)e)).Text = (string)g;
		}

		internal static void SetLabelTextAlign(object e, ContentAlignment g)
		{
			(((Label)e)).TextAlign = g;
		}

		internal static void SetComboCheckBoxes(object e, bool g)
		{
			(((ComboCheckBox)e)).CheckBoxes = g;
		}

		internal static void SetComboDividerFormat(object e, object g)
		{
			(((ComboCheckBox)e)).DividerFormat = (string)g;
		}

		internal static void SetComboDrawMode(object e, DrawMode g)
		{
			(((ComboBox)e)).DrawMode = g;
		}

		internal static void SetFormattingEnabled(object e, bool g)
		{
			(((ListControl)e)).FormattingEnabled = g;
		}

		/// <summary>
		/// Alpha is fixed at 255. Each component must be 0 to 255, or Color.FromArgb throws
		/// ArgumentException.
		/// </summary>
		internal static Color ColorFromRgb(int e, int g, int i)
		{
			return Color.FromArgb(e, g, i);
		}

		internal static void SetComboGridColor(object e, Color g)
		{
			(((ComboCheckBox)e)).GridColor = g;
		}

		/// <summary>
		/// The separator is a single char, used together with DividerFormat to split and join the
		/// checked items' text.
		/// </summary>
		internal static void SetComboItemSeparator(object e, char g)
		{
			(((ComboCheckBox)e)).ItemSeparator = g;
		}

		internal static void SetMaxDropDownItems(object e, int g)
		{
			(((ComboBox)e)).MaxDropDownItems = g;
		}

		internal static void SetDropDownStyle(object e, ComboBoxStyle g)
		{
			(((ComboBox)e)).DropDownStyle = g;
		}

		internal static void SetItemHeight(object e, int g)
		{
			(((ComboBox)e)).ItemHeight = g;
		}

		internal static void SetTextBoxDataType(object e, TextBoxExDataEnum value)
		{
			(((TextBoxEx)e)).DataType = value;
		}

		internal static void SetTextBoxTips(object e, object g)
		{
			(((TextBoxEx)e)).Tips = (string)g;
		}

		internal static void SetTextBoxTipsTitle(object e, object g)
		{
			(((TextBoxEx)e)).TipsTitle = (string)g;
		}

		/// <summary>
		/// Uses += so handlers accumulate: calling this twice with the same delegate makes it run
		/// twice per key press.
		/// </summary>
		internal static void AddKeyDownHandler(object e, object g)
		{
			(((Control)e)).KeyDown += (KeyEventHandler)g;
		}

		internal static void SetButtonControlState(object e, CCWin.SkinClass.ControlState g)
		{
			(((CCWin.SkinControl.SkinButton)e)).ControlState = g;
		}

		internal static void SetButtonDownBack(object e, object g)
		{
			(((CCWin.SkinControl.SkinButton)e)).DownBack = (Image)g;
		}

		/// <summary>
		/// When the flag is true, layout in the FlowLayoutPanel continues on a new row after the
		/// given control.
		/// </summary>
		internal static void SetFlowBreak(object e, object g, bool i)
		{
			(((FlowLayoutPanel)e)).SetFlowBreak((Control)g, i);
		}

		internal static void SetButtonMouseBack(object e, object g)
		{
			(((CCWin.SkinControl.SkinButton)e)).MouseBack = (Image)g;
		}

		/// <summary>
		/// The property is named NormlBack on the skin button, and this setter must use that name
		/// as it stands.
		/// </summary>
		internal static void SetButtonNormalBack(object e, object g)
		{
			(((CCWin.SkinControl.SkinButton)e)).NormlBack = (Image)g;
		}

		internal static void SetUseVisualStyleBackColor(object e, bool g)
		{
			(((ButtonBase)e)).UseVisualStyleBackColor = g;
		}

		/// <summary>
		/// Click handlers accumulate the same way as KeyDown handlers do.
		/// </summary>
		internal static void AddClickHandler(object e, object g)
		{
			(((Control)e)).Click += (EventHandler)g;
		}

		/// <summary>
		/// Set Maximum before Value: NumericUpDown rejects a Value outside Minimum to Maximum with
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetNumericMaximum(object e, decimal g)
		{
			(((NumericUpDown)e)).Maximum = g;
		}

		/// <summary>
		/// For example, with Maximum 100, a Value of 150 throws, while 50 is accepted.
		/// </summary>
		internal static void SetNumericValue(object e, decimal g)
		{
			(((NumericUpDown)e)).Value = g;
		}
	}
}
