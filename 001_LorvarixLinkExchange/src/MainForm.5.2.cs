/*
 * Gathers one-line static helpers on MainForm. Each helper forwards a single call or property
 * access to a WinForms object, a CCWin skin control or a Lorvarix API, so callers can read event
 * arguments, build and style controls, wire events, and run login, logging and cleanup through
 * named methods. None of the helpers keeps state of its own; all but DisposeBase are static. The
 * layout helpers pair up in the usual WinForms order: BeginInit and SuspendLayoutOf first, then
 * property setters and handler wiring, then EndInit, ResumeLayoutOf and a PerformLayout call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.Data.BLL;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Utility.LinkExchange.RankOptimization;
using Lorvarix.Utility.Proxy;
using CCWin;
using CCWin.SkinControl;
using Lorvarix.Utility.LinkExchange.RankOptimization.Rank;
using Lorvarix.Utility.LinkExchange.RankOptimization.Api.Models;
using System.Linq;
using WinCommon;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange.RankOptimization.Api;
using Lorvarix.Utility.LinkExchange.RankOptimization.Enums;
using WinCommon.Util;

namespace Lorvarix.LinkExchange
{
    public partial class MainForm : CCSkinMain
    {
        /// <summary>
        /// Passes the user name and type value unchanged to LinkUserApi.GetUserInfo and hands back
        /// its result typed as object, so callers must cast it to whatever that API returns.
        /// </summary>
        internal static object GetUserInfo(string userName, int type)
        {
            return LinkUserApi.GetUserInfo(userName, type);
        }

        /// <summary>
        /// Together with SetUserQQ, this carries the UserQQ text from a LinkUserResponseInfo into a
        /// LoginInfo. The two objects stay separate, and only the string reference is assigned.
        /// </summary>
        internal static string GetUserQQ(LinkUserResponseInfo info)
        {
            return info.UserQQ;
        }

        internal static void SetUserQQ(LoginInfo info, string userQQ)
        {
            info.UserQQ = userQQ;
        }

        /// <summary>
        /// BeginInvoke queues the delegate on the thread that owns the control's handle and returns
        /// at once. The delegate is invoked with no arguments, so it must take none. The control
        /// needs a created handle, or WinForms throws InvalidOperationException. The returned
        /// IAsyncResult can be given to EndInvoke to wait for the call.
        /// </summary>
        internal static IAsyncResult BeginInvokeOn(Control control, Delegate method)
        {
            return control.BeginInvoke(method);
        }

        internal static void LogInfo(string message)
        {
            LogHelper.Info(message);
        }

        /// <summary>
        /// Returns the DialogResult that MessageExUtil.ShowTips yields, so a caller can branch on
        /// the button the user pressed.
        /// </summary>
        internal static DialogResult ShowTips(string message)
        {
            return MessageExUtil.ShowTips(message);
        }

        internal static void DisposeComponent(Component component)
        {
            component.Dispose();
        }

        internal static void LoginOut()
        {
            LoginApi.LoginOut();
        }

        internal static void NavigateToUrl(string url)
        {
            OpenIE2Url.Nav2Url(url);
        }

        internal static bool IsChecked(RadioButton radioButton)
        {
            return radioButton.Checked;
        }

        internal static void SetWidth(Control control, int width)
        {
            control.Width = width;
        }

        internal static void SetForeColor(Control control, Color color)
        {
            control.ForeColor = color;
        }

        /// <summary>
        /// Reads the tab_bg image from SkinResource.LinkExchange; pair it with SetBackgroundImage
        /// to paint tab backgrounds.
        /// </summary>
        internal static Image GetTabBackground()
        {
            return global::SkinResource.LinkExchange.tab_bg;
        }

        internal static void SetBackgroundImage(Control control, Image image)
        {
            control.BackgroundImage = image;
        }

        internal static string GetControlName(Control control)
        {
            return control.Name;
        }

        internal static ToolStripItem GetClickedItem(ToolStripItemClickedEventArgs e)
        {
            return e.ClickedItem;
        }

        internal static string GetItemName(ToolStripItem item)
        {
            return item.Name;
        }

        internal static MouseButtons GetMouseButton(MouseEventArgs e)
        {
            return e.Button;
        }

        /// <summary>
        /// KeyCode drops modifier flags, so Alt+F4 gives Keys.F4 from GetKeyCode and true from
        /// IsAltPressed; a shortcut check must test both.
        /// </summary>
        internal static bool IsAltPressed(KeyEventArgs e)
        {
            return e.Alt;
        }

        internal static Keys GetKeyCode(KeyEventArgs e)
        {
            return e.KeyCode;
        }

        /// <summary>
        /// TabName comes back as object, while GetSubTabName's value is typed FunctionEnum, so only
        /// the sub-tab can be compared without a cast.
        /// </summary>
        internal static object GetTabName(ChangeMainFormTabEventArgs e)
        {
            return e.TabName;
        }

        internal static FunctionEnum GetSubTabName(ChangeMainFormTabEventArgs e)
        {
            return e.SubTabName;
        }

        internal static CmSysButton GetSysButton(SysButtonEventArgs e)
        {
            return e.SysButton;
        }

        internal static string GetSysButtonName(CmSysButton button)
        {
            return button.Name;
        }

        /// <summary>
        /// With the button's location and size, a caller can place a drop-down next to it.
        /// ShowDropDown takes a point relative to the given control, not screen coordinates. For
        /// example, a button at (300, 5) with height 20 gives (300, 25), just below it.
        /// </summary>
        internal static Point GetSysButtonLocation(CmSysButton button)
        {
            return button.Location;
        }

        internal static Size GetSysButtonSize(CmSysButton button)
        {
            return button.Size;
        }

        internal static void ShowDropDown(ToolStripDropDown dropDown, Control control, Point position)
        {
            dropDown.Show(control, position);
        }

        /// <summary>
        /// string.Concat(object, object) uses each argument's ToString text and treats null as
        /// empty. So ConcatStrings("tab", 2) gives "tab2" and ConcatStrings(null, 2) gives "2".
        /// </summary>
        internal static string ConcatStrings(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static object GetTag(Control control)
        {
            return control.Tag;
        }

        /// <summary>
        /// Called from a static context, so this reaches SynDataTimer without any form instance;
        /// the same holds for LinkExchangeAutoJob below.
        /// </summary>
        internal static void DisposeSynDataTimer()
        {
            SynDataTimer.Dispose();
        }

        internal static void DisposeAutoJob()
        {
            LinkExchangeAutoJob.Dispose();
        }

        /// <summary>
        /// The only instance member here. It forwards to CCSkinMain's Dispose, where disposing true
        /// also releases managed resources and false is the finalizer path.
        /// </summary>
        private void DisposeBase(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit must be matched by EndInit on the same component after its properties are
        /// set. Between the two, the component defers handling of settings that depend on each
        /// other.
        /// </summary>
        internal static void BeginInit(ISupportInitialize component)
        {
            component.BeginInit();
        }

        /// <summary>
        /// Stops layout passes while many properties change. Each call must be balanced by
        /// ResumeLayoutOf, because suspensions nest and layout stays off until every one is
        /// resumed.
        /// </summary>
        internal static void SuspendLayoutOf(Control control)
        {
            control.SuspendLayout();
        }

        /// <summary>
        /// Anchored edges keep a fixed distance when the parent resizes; for example, Top | Right
        /// keeps a control pinned to the upper right corner.
        /// </summary>
        internal static void SetAnchor(Control control, AnchorStyles anchor)
        {
            control.Anchor = anchor;
        }

        /// <summary>
        /// Alpha is fixed at 255, so the colour is opaque. Each component must be 0 to 255, or
        /// Color.FromArgb throws ArgumentException. ColorFromRgb(255, 0, 0) has the same ARGB value
        /// as Color.Red.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackColor(Control control, Color color)
        {
            control.BackColor = color;
        }

        internal static void SetLocation(Control control, Point location)
        {
            control.Location = location;
        }

        internal static void SetSize(Control control, Size size)
        {
            control.Size = size;
        }

        internal static void SetTabIndex(Control control, int tabIndex)
        {
            control.TabIndex = tabIndex;
        }

        internal static Cursor GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetCursor(Control control, Cursor cursor)
        {
            control.Cursor = cursor;
        }

        internal static void SetTextAlign(Label label, ContentAlignment alignment)
        {
            label.TextAlign = alignment;
        }

        /// <summary>
        /// The event helpers subscribe with +=, so adding the same handler twice makes it run twice
        /// per event; nothing here removes a handler.
        /// </summary>
        internal static void AddClickHandler(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        /// <summary>
        /// With AutoSize true, the control sizes itself to its content and may override a size set
        /// through SetSize.
        /// </summary>
        internal static void SetAutoSize(Control control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        internal static void SetMargin(Control control, Padding margin)
        {
            control.Margin = margin;
        }

        internal static void SetSizeMode(PictureBox pictureBox, PictureBoxSizeMode sizeMode)
        {
            pictureBox.SizeMode = sizeMode;
        }

        internal static void SetPictureBoxTabIndex(PictureBox pictureBox, int tabIndex)
        {
            pictureBox.TabIndex = tabIndex;
        }

        internal static void SetPictureBoxTabStop(PictureBox pictureBox, bool tabStop)
        {
            pictureBox.TabStop = tabStop;
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// ActiveLinkColor, LinkColor and VisitedLinkColor cover the pressed, normal and visited
        /// states of a LinkLabel, so all three are needed for a consistent look.
        /// </summary>
        internal static void SetActiveLinkColor(LinkLabel linkLabel, Color color)
        {
            linkLabel.ActiveLinkColor = color;
        }

        /// <summary>
        /// LinkBehavior decides when the link text is underlined, for example always or only on
        /// hover.
        /// </summary>
        internal static void SetLinkBehavior(LinkLabel linkLabel, LinkBehavior behavior)
        {
            linkLabel.LinkBehavior = behavior;
        }

        internal static void SetLinkColor(LinkLabel linkLabel, Color color)
        {
            linkLabel.LinkColor = color;
        }

        internal static void SetLabelTabStop(Label label, bool tabStop)
        {
            label.TabStop = tabStop;
        }

        internal static void SetVisitedLinkColor(LinkLabel linkLabel, Color color)
        {
            linkLabel.VisitedLinkColor = color;
        }

        /// <summary>
        /// LinkClicked fires only for clicks on the link area of the text, not anywhere on the
        /// label.
        /// </summary>
        internal static void AddLinkClickedHandler(LinkLabel linkLabel, LinkLabelLinkClickedEventHandler handler)
        {
            linkLabel.LinkClicked += handler;
        }

        internal static void SetColorDepth(ImageList imageList, ColorDepth colorDepth)
        {
            imageList.ColorDepth = colorDepth;
        }

        /// <summary>
        /// Each dimension must lie between 1 and 256, or ImageList rejects the size.
        /// </summary>
        internal static void SetImageSize(ImageList imageList, Size size)
        {
            imageList.ImageSize = size;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Pixels of this colour in images added to the list are drawn as transparent.
        /// </summary>
        internal static void SetTransparentColor(ImageList imageList, Color color)
        {
            imageList.TransparentColor = color;
        }

        internal static void SetNotifyIconMenu(NotifyIcon notifyIcon, ContextMenuStrip menu)
        {
            notifyIcon.ContextMenuStrip = menu;
        }

        internal static void SetNotifyIconText(NotifyIcon notifyIcon, string text)
        {
            notifyIcon.Text = text;
        }

        /// <summary>
        /// The tray icon appears only while Visible is true; its menu, text and double-click
        /// handler act on it whenever it is shown.
        /// </summary>
        internal static void SetNotifyIconVisible(NotifyIcon notifyIcon, bool visible)
        {
            notifyIcon.Visible = visible;
        }

        internal static void AddNotifyIconDoubleClickHandler(NotifyIcon notifyIcon, MouseEventHandler handler)
        {
            notifyIcon.MouseDoubleClick += handler;
        }

        /// <summary>
        /// Returns the live item collection, so AddToolStripItems changes the strip directly.
        /// </summary>
        internal static ToolStripItemCollection GetToolStripItems(ToolStrip toolStrip)
        {
            return toolStrip.Items;
        }

        /// <summary>
        /// AddRange appends the array after any existing items, so array order becomes menu order.
        /// </summary>
        internal static void AddToolStripItems(ToolStripItemCollection items, ToolStripItem[] newItems)
        {
            items.AddRange(newItems);
        }

        internal static void AddItemClickedHandler(ToolStrip toolStrip, ToolStripItemClickedEventHandler handler)
        {
            toolStrip.ItemClicked += handler;
        }

        internal static void SetItemName(ToolStripItem item, string name)
        {
            item.Name = name;
        }

        internal static void SetItemSize(ToolStripItem item, Size size)
        {
            item.Size = size;
        }

        internal static void SetItemText(ToolStripItem item, string text)
        {
            item.Text = text;
        }

        /// <summary>
        /// With WaitOnLoad true, loading an image by location blocks until it finishes; false loads
        /// it in the background.
        /// </summary>
        internal static void SetWaitOnLoad(PictureBox pictureBox, bool waitOnLoad)
        {
            pictureBox.WaitOnLoad = waitOnLoad;
        }

        internal static void SetFont(Control control, Font font)
        {
            control.Font = font;
        }

        internal static void SetShadowAlign(MainFormTabPanel panel, ShadowAlign value)
        {
            panel.ShadowAlign = value;
        }

        internal static void SetShadowAlpha(MainFormTabPanel panel, int value)
        {
            panel.ShadowAlpha = value;
        }

        internal static void SetRadioControlState(SkinRadioButton radioButton, CCWin.SkinClass.ControlState state)
        {
            radioButton.ControlState = state;
        }

        internal static void SetDefaultRadioButtonWidth(SkinRadioButton radioButton, int width)
        {
            radioButton.DefaultRadioButtonWidth = width;
        }

        internal static void SetLightEffect(SkinRadioButton radioButton, bool lightEffect)
        {
            radioButton.LightEffect = lightEffect;
        }

        internal static void SetRadioButtonOffset(SkinRadioButton radioButton, Point offset)
        {
            radioButton.RadioButtonOffset = offset;
        }

        /// <summary>
        /// When true, visual styles draw the button background, so a BackColor set through
        /// SetBackColor may not show while styles are active.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(ButtonBase button, bool useVisualStyleBackColor)
        {
            button.UseVisualStyleBackColor = useVisualStyleBackColor;
        }

        internal static void AddCheckedChangedHandler(RadioButton radioButton, EventHandler handler)
        {
            radioButton.CheckedChanged += handler;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer form ends up larger than the
        /// size given.
        /// </summary>
        internal static void SetClientSize(Form form, Size size)
        {
            form.ClientSize = size;
        }

        /// <summary>
        /// Returns the live child collection, so adding or removing through it changes the
        /// control's children at once.
        /// </summary>
        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        /// <summary>
        /// With KeyPreview true, the form sees key events before the focused child control. This
        /// lets a KeyDown handler added to the form catch shortcuts pressed anywhere in it.
        /// </summary>
        internal static void SetKeyPreview(Form form, bool keyPreview)
        {
            form.KeyPreview = keyPreview;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void AddSysBottomClickHandler(CCSkinMain form, CCSkinMain.SysBottomEventHandler handler)
        {
            form.SysBottomClick += handler;
        }

        internal static void AddFormClosedHandler(Form form, FormClosedEventHandler handler)
        {
            form.FormClosed += handler;
        }

        internal static void AddLoadHandler(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        internal static void AddKeyDownHandler(Control control, KeyEventHandler handler)
        {
            control.KeyDown += handler;
        }

        internal static void EndInit(ISupportInitialize component)
        {
            component.EndInit();
        }

        internal static void PerformLayoutOf(Control control)
        {
            control.PerformLayout();
        }

        /// <summary>
        /// With performLayout true, pending layout runs at once; with false, it waits for a later
        /// PerformLayout, which PerformLayoutOf and PerformFormLayout issue.
        /// </summary>
        internal static void ResumeLayoutOf(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Makes the same single PerformLayout call as PerformLayoutOf, forcing layout on the given
        /// control and its children.
        /// </summary>
        internal static void PerformFormLayout(Control control)
        {
            control.PerformLayout();
        }
    }
}
