/*
 * Static one-line helpers for the main window. Each forwards a single call, property read,
 * property write or event subscription to its argument or to a shared API class, so the window's
 * other code reaches account lookups, logging, tips, browser navigation, logout, disposal and
 * control setup through one place. None keeps state of its own; the only shared state touched is
 * what the two parameterless disposal helpers release. The setup helpers fit the usual WinForms
 * sequence: BeginInitialize and SuspendControlLayout before properties are set, then
 * EndInitialize, ResumeControlLayout and a PerformLayout call afterwards, so controls are laid out
 * once rather than after each change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.Data.BLL;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Utility.Proxy;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using WinCommon;
using WinCommon.Util;
namespace Lorvarix.LinkExchange
{
    public partial class MainForm : CCSkinMain
    {
        /// <summary>
        /// Passes userQQ and type through unchanged and returns LinkUserApi's result typed as
        /// object, so callers must cast it to the response type they expect.
        /// </summary>
        internal static object GetLinkUserInfo(string userQQ, int type)
        {
            return LinkUserApi.GetUserInfo(userQQ, type);
        }
        /// <summary>
        /// Reads UserQQ straight off the response with no check, so the caller must pass a response
        /// it has already received.
        /// </summary>
        internal static string GetResponseUserQQ(LinkUserResponseInfo info)
        {
            return info.UserQQ;
        }
        /// <summary>
        /// Writes into the caller's LoginInfo in place; nothing is returned.
        /// </summary>
        internal static void SetLoginUserQQ(LoginInfo info, string userQQ)
        {
            info.UserQQ = userQQ;
        }
        /// <summary>
        /// BeginInvoke queues the delegate onto the thread that owns the control's handle and
        /// returns at once without waiting. The delegate is invoked with no arguments, so it must
        /// take none. WinForms throws InvalidOperationException if the control's handle has not
        /// been created yet. Pass the returned IAsyncResult to EndInvoke to obtain the result or
        /// any exception.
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
        /// Returns whichever DialogResult the tips dialog reports, so callers can branch on the
        /// user's choice.
        /// </summary>
        internal static DialogResult ShowTipsMessage(string message)
        {
            return MessageExUtil.ShowTips(message);
        }
        /// <summary>
        /// After this call the component must not be used again.
        /// </summary>
        internal static void DisposeComponent(Component component)
        {
            component.Dispose();
        }
        /// <summary>
        /// Takes no arguments because the session being ended is held by LoginApi, not by the
        /// window.
        /// </summary>
        internal static void LoginOut()
        {
            LoginApi.LoginOut();
        }
        internal static void NavigateToUrl(string url)
        {
            OpenIE2Url.Nav2Url(url);
        }
        internal static bool IsRadioChecked(RadioButton radioButton)
        {
            return radioButton.Checked;
        }
        internal static void SetControlWidth(Control control, int width)
        {
            control.Width = width;
        }
        internal static void SetControlForeColor(Control control, Color color)
        {
            control.ForeColor = color;
        }
        /// <summary>
        /// The global:: prefix resolves SkinResource from the root namespace. Inside
        /// Lorvarix.LinkExchange, the name LinkExchange could otherwise bind to the wrong symbol.
        /// </summary>
        internal static Image GetTabBackground()
        {
            return global::SkinResource.LinkExchange.tab_bg;
        }
        internal static void SetControlBackgroundImage(Control control, Image image)
        {
            control.BackgroundImage = image;
        }
        internal static string GetControlName(Control control)
        {
            return control.Name;
        }
        /// <summary>
        /// Used with AddItemClickedHandler: a handler takes the clicked item and dispatches on its
        /// Name.
        /// </summary>
        internal static ToolStripItem GetClickedItem(ToolStripItemClickedEventArgs args)
        {
            return args.ClickedItem;
        }
        internal static string GetToolStripItemName(ToolStripItem item)
        {
            return item.Name;
        }
        internal static MouseButtons GetMouseButton(MouseEventArgs args)
        {
            return args.Button;
        }
        internal static bool IsAltPressed(KeyEventArgs args)
        {
            return args.Alt;
        }
        internal static Keys GetKeyCode(KeyEventArgs args)
        {
            return args.KeyCode;
        }
        /// <summary>
        /// TabName comes back as object, while SubTabName is already typed as FunctionEnum.
        /// </summary>
        internal static object GetTabName(ChangeMainFormTabEventArgs args)
        {
            return args.TabName;
        }
        internal static FunctionEnum GetSubTabName(ChangeMainFormTabEventArgs args)
        {
            return args.SubTabName;
        }
        /// <summary>
        /// SysButton is returned as object; cast it to CmSysButton before using the name, location
        /// and size getters below.
        /// </summary>
        internal static object GetSysButton(SysButtonEventArgs args)
        {
            return args.SysButton;
        }
        internal static string GetSysButtonName(CmSysButton button)
        {
            return button.Name;
        }
        internal static Point GetSysButtonLocation(CmSysButton button)
        {
            return button.Location;
        }
        internal static Size GetSysButtonSize(CmSysButton button)
        {
            return button.Size;
        }
        /// <summary>
        /// The position is in the owner's client coordinates. For example, if the owner holds a
        /// system button at Location (900, 0) with Size (28, 24), passing (900, 24) opens the menu
        /// right under that button.
        /// </summary>
        internal static void ShowDropDown(ToolStripDropDown dropDown, Control owner, Point position)
        {
            dropDown.Show(owner, position);
        }
        /// <summary>
        /// string.Concat formats each object with ToString, and a null argument adds nothing. For
        /// example, ("tab", 3) gives "tab3".
        /// </summary>
        internal static string ConcatValues(object first, object second)
        {
            return string.Concat(first, second);
        }
        internal static object GetControlTag(Control control)
        {
            return control.Tag;
        }
        /// <summary>
        /// Called without an instance, so it releases shared state rather than anything belonging
        /// to one window.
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
        /// Dispose(bool) is protected on Form and is reachable here only because this helper sits
        /// inside MainForm. Passing true also disposes managed components.
        /// </summary>
        internal static void DisposeForm(MainForm form, bool disposing)
        {
            form.Dispose(disposing);
        }
        /// <summary>
        /// Must be matched by EndInitialize on the same target; properties set in between are
        /// applied together at EndInit.
        /// </summary>
        internal static void BeginInitialize(ISupportInitialize target)
        {
            target.BeginInit();
        }
        /// <summary>
        /// Layout suspension is counted, so every call needs a matching ResumeControlLayout before
        /// layout runs again.
        /// </summary>
        internal static void SuspendControlLayout(Control control)
        {
            control.SuspendLayout();
        }
        /// <summary>
        /// An anchored control keeps its distance to the chosen edges when its parent resizes.
        /// </summary>
        internal static void SetControlAnchor(Control control, AnchorStyles anchor)
        {
            control.Anchor = anchor;
        }
        /// <summary>
        /// Alpha is fixed at 255. Each component must be in 0–255, or ArgumentException is thrown;
        /// for example, (255, 0, 0) gives opaque red.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }
        internal static void SetControlBackColor(Control control, Color color)
        {
            control.BackColor = color;
        }
        internal static void SetControlLocation(Control control, Point location)
        {
            control.Location = location;
        }
        internal static void SetControlSize(Control control, Size size)
        {
            control.Size = size;
        }
        internal static void SetControlTabIndex(Control control, int tabIndex)
        {
            control.TabIndex = tabIndex;
        }
        internal static Cursor GetHandCursor()
        {
            return Cursors.Hand;
        }
        internal static void SetControlCursor(Control control, Cursor cursor)
        {
            control.Cursor = cursor;
        }
        internal static void SetLabelTextAlign(Label label, ContentAlignment alignment)
        {
            label.TextAlign = alignment;
        }
        /// <summary>
        /// Each call adds another subscriber, so registering the same handler twice makes it run
        /// twice per click.
        /// </summary>
        internal static void AddClickHandler(Control control, EventHandler handler)
        {
            control.Click += handler;
        }
        internal static void SetControlAutoSize(Control control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }
        internal static void SetControlMargin(Control control, Padding margin)
        {
            control.Margin = margin;
        }
        internal static void SetPictureSizeMode(PictureBox pictureBox, PictureBoxSizeMode sizeMode)
        {
            pictureBox.SizeMode = sizeMode;
        }
        internal static void SetPictureTabIndex(PictureBox pictureBox, int tabIndex)
        {
            pictureBox.TabIndex = tabIndex;
        }
        /// <summary>
        /// With TabStop false, the picture is skipped when the user presses Tab.
        /// </summary>
        internal static void SetPictureTabStop(PictureBox pictureBox, bool tabStop)
        {
            pictureBox.TabStop = tabStop;
        }
        internal static Color GetRedColor()
        {
            return Color.Red;
        }
        /// <summary>
        /// LinkColor is used normally, ActiveLinkColor while the link is pressed, and
        /// VisitedLinkColor once the link is marked visited.
        /// </summary>
        internal static void SetActiveLinkColor(LinkLabel linkLabel, Color color)
        {
            linkLabel.ActiveLinkColor = color;
        }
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
        internal static void AddLinkClickedHandler(LinkLabel linkLabel, LinkLabelLinkClickedEventHandler handler)
        {
            linkLabel.LinkClicked += handler;
        }
        internal static void SetImageListColorDepth(ImageList imageList, ColorDepth colorDepth)
        {
            imageList.ColorDepth = colorDepth;
        }
        /// <summary>
        /// Every image in the list is drawn at this size; each side must be between 1 and 256.
        /// </summary>
        internal static void SetImageListImageSize(ImageList imageList, Size size)
        {
            imageList.ImageSize = size;
        }
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }
        /// <summary>
        /// Pixels of this colour are drawn as see-through.
        /// </summary>
        internal static void SetImageListTransparentColor(ImageList imageList, Color color)
        {
            imageList.TransparentColor = color;
        }
        internal static void SetNotifyContextMenu(NotifyIcon notifyIcon, ContextMenuStrip menu)
        {
            notifyIcon.ContextMenuStrip = menu;
        }
        /// <summary>
        /// In .NET Framework the tray tooltip text is limited to 63 characters; longer text throws
        /// ArgumentException.
        /// </summary>
        internal static void SetNotifyText(NotifyIcon notifyIcon, string text)
        {
            notifyIcon.Text = text;
        }
        internal static void SetNotifyVisible(NotifyIcon notifyIcon, bool visible)
        {
            notifyIcon.Visible = visible;
        }
        /// <summary>
        /// The handler receives MouseEventArgs, so GetMouseButton can tell which button was
        /// double-clicked.
        /// </summary>
        internal static void AddNotifyDoubleClickHandler(NotifyIcon notifyIcon, MouseEventHandler handler)
        {
            notifyIcon.MouseDoubleClick += handler;
        }
        internal static ToolStripItemCollection GetToolStripItems(ToolStrip toolStrip)
        {
            return toolStrip.Items;
        }
        /// <summary>
        /// Items are appended in array order, which is their display order in the menu.
        /// </summary>
        internal static void AddToolStripItems(ToolStripItemCollection items, ToolStripItem[] newItems)
        {
            items.AddRange(newItems);
        }
        internal static void AddItemClickedHandler(ToolStrip toolStrip, ToolStripItemClickedEventHandler handler)
        {
            toolStrip.ItemClicked += handler;
        }
        internal static void SetToolStripItemName(ToolStripItem item, string name)
        {
            item.Name = name;
        }
        internal static void SetToolStripItemSize(ToolStripItem item, Size size)
        {
            item.Size = size;
        }
        internal static void SetToolStripItemText(ToolStripItem item, string text)
        {
            item.Text = text;
        }
        /// <summary>
        /// When true, loading an image blocks until it finishes instead of loading in the
        /// background.
        /// </summary>
        internal static void SetPictureWaitOnLoad(PictureBox pictureBox, bool waitOnLoad)
        {
            pictureBox.WaitOnLoad = waitOnLoad;
        }
        internal static void SetControlFont(Control control, Font font)
        {
            control.Font = font;
        }
        internal static void SetTabPanelShadowAlign(MainFormTabPanel panel, ShadowAlign value)
        {
            panel.ShadowAlign = value;
        }
        internal static void SetTabPanelShadowAlpha(MainFormTabPanel panel, int value)
        {
            panel.ShadowAlpha = value;
        }
        internal static void SetRadioControlState(SkinRadioButton radioButton, ControlState state)
        {
            radioButton.ControlState = state;
        }
        internal static void SetDefaultRadioButtonWidth(SkinRadioButton radioButton, int width)
        {
            radioButton.DefaultRadioButtonWidth = width;
        }
        internal static void SetRadioLightEffect(SkinRadioButton radioButton, bool lightEffect)
        {
            radioButton.LightEffect = lightEffect;
        }
        internal static void SetRadioButtonOffset(SkinRadioButton radioButton, Point offset)
        {
            radioButton.RadioButtonOffset = offset;
        }
        /// <summary>
        /// Setting this to false lets a custom BackColor show even when visual styles are active.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(ButtonBase button, bool value)
        {
            button.UseVisualStyleBackColor = value;
        }
        /// <summary>
        /// CheckedChanged fires both on the radio that becomes checked and on the one in its group
        /// that becomes unchecked, so handlers should test IsRadioChecked.
        /// </summary>
        internal static void AddCheckedChangedHandler(RadioButton radioButton, EventHandler handler)
        {
            radioButton.CheckedChanged += handler;
        }
        /// <summary>
        /// ClientSize excludes the border and caption, so the window's outer size comes out larger.
        /// </summary>
        internal static void SetFormClientSize(Form form, Size size)
        {
            form.ClientSize = size;
        }
        internal static Control.ControlCollection GetChildControls(Control control)
        {
            return control.Controls;
        }
        /// <summary>
        /// When true, the form gets KeyDown before the focused control, which allows form-wide
        /// shortcuts read through IsAltPressed and GetKeyCode.
        /// </summary>
        internal static void SetFormKeyPreview(Form form, bool keyPreview)
        {
            form.KeyPreview = keyPreview;
        }
        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }
        /// <summary>
        /// The event comes from CCSkinMain; its arguments expose the pressed button through
        /// GetSysButton.
        /// </summary>
        internal static void AddSysBottomClickHandler(CCSkinMain form, CCSkinMain.SysBottomEventHandler handler)
        {
            form.SysBottomClick += handler;
        }
        internal static void AddFormClosedHandler(Form form, FormClosedEventHandler handler)
        {
            form.FormClosed += handler;
        }
        internal static void AddFormLoadHandler(Form form, EventHandler handler)
        {
            form.Load += handler;
        }
        internal static void AddKeyDownHandler(Control control, KeyEventHandler handler)
        {
            control.KeyDown += handler;
        }
        /// <summary>
        /// Ends the batch begun by BeginInitialize on the same target.
        /// </summary>
        internal static void EndInitialize(ISupportInitialize target)
        {
            target.EndInit();
        }
        internal static void PerformControlLayout(Control control)
        {
            control.PerformLayout();
        }
        /// <summary>
        /// With performLayout false, suspension ends without an immediate pass, and a later
        /// PerformLayout call lays the control out. With true, any pending layout runs at once.
        /// </summary>
        internal static void ResumeControlLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }
        /// <summary>
        /// Forces layout on the control and its children immediately.
        /// </summary>
        internal static void PerformFormLayout(Control control)
        {
            control.PerformLayout();
        }
    }
}
