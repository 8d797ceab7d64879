/*
 * Applies one shared look to CCSkin forms and buttons. Two extension methods set up dialog forms
 * and the main form, and two overloads style SkinButton instances. The sizes and colors live in
 * static readonly fields that the static constructor sets once, so every form skinned here shares
 * them. Each form method cuts resource image strips into per-state images through a temporary
 * ImageList, assigns them to the control box, then sets border, position and icon between
 * SuspendLayout and ResumeLayout(false).
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using SkinResource;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Common
{
	public static class SkinHelper
	{
		/// <summary>
		/// Frame size for the close button, 40 by 22. AddStrip slices the close strip into frames
		/// of this size, so the strip must be 22 high and a multiple of 40 wide.
		/// </summary>
		private static readonly System.Drawing.Size TitleSize;

		/// <summary>
		/// Frame size, 30 by 22, for the minimize, maximize and restore buttons and for the custom
		/// menu button.
		/// </summary>
		private static readonly System.Drawing.Size CssSize;

		private static readonly System.Drawing.Color TransparentColor;

		private static readonly System.Drawing.Color PanelButtonBackColor;

		private static readonly System.Drawing.Color PanelButtonForeColor;

		private static readonly System.Drawing.Color BorderColor;

		private static readonly System.Drawing.Color BottomPanelBackColor;

		private static readonly System.Drawing.Color BottomPanelBorderColor;

		/// <summary>
		/// Skins a secondary form as a fixed dialog that is centered on its parent and kept out of
		/// the taskbar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetSkin(this CCSkinMain form)
		{
			form.SuspendLayout();
			form.BackColor = BorderColor;
			System.Windows.Forms.ImageList il = new ImageList();
			il.ColorDepth = ColorDepth.Depth32Bit;
			il.ImageSize = TitleSize;
			il.TransparentColor = TransparentColor;
			// The list is disposed in finally even when AddStrip or an index throws.
			try
			{
				il.Images.AddStrip(SkinResource.LinkExchange.main_close);
				form.CloseBoxSize = TitleSize;
				// Frames are taken in the order normal, hover, pressed. A strip with fewer than
				// three frames makes Images[2] throw.
				form.CloseNormlBack = il.Images[0];
				form.CloseMouseBack = il.Images[1];
				form.CloseDownBack = il.Images[2];
			}
			finally
			{
				il.Dispose();
			}
			System.Windows.Forms.ImageList ii = new ImageList();
			ii.ColorDepth = ColorDepth.Depth32Bit;
			ii.ImageSize = CssSize;
			ii.TransparentColor = TransparentColor;
			try
			{
				// This strip needs nine frames. Indexes 0–2 are minimize, 3–5 restore and 6–8
				// maximize, each in normal, hover and pressed order.
				ii.Images.AddStrip(SkinResource.LinkExchange.frm_sysbtn);
				form.MiniSize = CssSize;
				form.MiniNormlBack = ii.Images[0];
				form.MiniMouseBack = ii.Images[1];
				form.MiniDownBack = ii.Images[2];
				form.MaxSize = CssSize;
				form.RestoreNormlBack = ii.Images[3];
				form.RestoreMouseBack = ii.Images[4];
				form.RestoreDownBack = ii.Images[5];
				form.MaxNormlBack = ii.Images[6];
				form.MaxMouseBack = ii.Images[7];
				form.MaxDownBack = ii.Images[8];
			}
			finally
			{
				ii.Dispose();
			}
			form.AutoScaleMode = AutoScaleMode.Dpi;
			form.InnerBorderColor = TransparentColor;
			form.Mobile = MobileStyle.TitleMobile;
			form.Radius = 4;
			form.ControlBoxOffset = new System.Drawing.Point(1, 1);
			form.RoundStyle = RoundStyle.None;
			form.ShadowColor = BottomPanelBackColor;
			form.Special = false;
			form.ShowInTaskbar = false;
			form.CanResize = false;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.Icon = SkinResource.LinkExchange.exchangelink_icon;
			// Passing false skips an immediate layout pass after all these properties change.
			form.ResumeLayout(false);
		}

		/// <summary>
		/// Unlike SetSkin, this uses the main_sysbtn strip, adds a custom system button, centers on
		/// the screen, and leaves ShowInTaskbar and MinimizeBox as they are.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetMainSkin(this CCSkinMain form)
		{
			form.SuspendLayout();
			form.BackColor = BottomPanelBorderColor;
			form.ShowSystemMenu = true;
			System.Windows.Forms.ImageList im = new ImageList();
			im.ColorDepth = ColorDepth.Depth32Bit;
			im.ImageSize = TitleSize;
			im.TransparentColor = TransparentColor;
			try
			{
				im.Images.AddStrip(SkinResource.LinkExchange.main_close);
				form.CloseBoxSize = TitleSize;
				form.CloseNormlBack = im.Images[0];
				form.CloseMouseBack = im.Images[1];
				form.CloseDownBack = im.Images[2];
			}
			finally
			{
				im.Dispose();
			}
			System.Windows.Forms.ImageList ii = new ImageList();
			ii.ColorDepth = ColorDepth.Depth32Bit;
			ii.ImageSize = CssSize;
			ii.TransparentColor = TransparentColor;
			try
			{
				ii.Images.AddStrip(SkinResource.LinkExchange.main_sysbtn);
				form.MiniSize = CssSize;
				form.MiniNormlBack = ii.Images[0];
				form.MiniMouseBack = ii.Images[1];
				form.MiniDownBack = ii.Images[2];
				form.MaxSize = CssSize;
				form.RestoreNormlBack = ii.Images[3];
				form.RestoreMouseBack = ii.Images[4];
				form.RestoreDownBack = ii.Images[5];
				form.MaxNormlBack = ii.Images[6];
				form.MaxMouseBack = ii.Images[7];
				form.MaxDownBack = ii.Images[8];
			}
			finally
			{
				ii.Dispose();
			}
			// This third list uses Color.Transparent directly instead of the shared field.
			System.Windows.Forms.ImageList @is = new ImageList();
			@is.ColorDepth = ColorDepth.Depth32Bit;
			@is.ImageSize = CssSize;
			@is.TransparentColor = System.Drawing.Color.Transparent;
			try
			{
				@is.Images.AddStrip(SkinResource.LinkExchange.main_sysmenu);
				// Each call appends another button named btnSysUpdate, taking its three state
				// images from the main_sysmenu strip.
				CustomSysButtonCollection items = form.SysButtonItems;
				CmSysButton k = new CmSysButton();
				k.Name = "btnSysUpdate";
				k.Size = CssSize;
				k.ToolTip = "检查更新";
				k.SysButtonNorml = @is.Images[0];
				k.SysButtonMouse = @is.Images[1];
				k.SysButtonDown = @is.Images[2];
				items.Add(k);
			}
			finally
			{
				@is.Dispose();
			}
			form.AutoScaleMode = AutoScaleMode.Dpi;
			form.ShowBorder = false;
			form.Radius = 4;
			form.ControlBoxOffset = new System.Drawing.Point(1, 1);
			form.RoundStyle = RoundStyle.None;
			form.ShadowColor = BottomPanelBackColor;
			form.EffectCaption = TitleType.None;
			form.Special = false;
			form.CanResize = false;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MaximizeBox = false;
			form.Icon = SkinResource.LinkExchange.exchangelink_icon;
			form.ResumeLayout(false);
		}

		/// <summary>
		/// Uses the shared panel colors for every button passed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetButtonSkin(params SkinButton[] btnList)
		{
			SetButtonSkin(SkinHelper.PanelButtonBackColor, SkinHelper.PanelButtonForeColor, btnList);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetButtonSkin(System.Drawing.Color backColor, System.Drawing.Color foreColor, params SkinButton[] btnList)
		{
			// An empty array changes nothing. A null array or a null element throws at the first
			// access.
			for (int i = 0; i < btnList.Length; i++)
			{
				SkinButton btn = btnList[i];
				btn.BackColor = backColor;
				// DrawType Img and RoundStyle All with radius 4 are set the same way on every
				// button, whatever colors are given.
				btn.DrawType = DrawStyle.Img;
				btn.ForeColor = foreColor;
				btn.RoundStyle = RoundStyle.All;
				btn.Radius = 4;
			}
		}

		/// <summary>
		/// Runs once before the first use of SkinHelper, so these values exist before any skinning
		/// method reads them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SkinHelper()
		{
			SkinHelper.TitleSize = new System.Drawing.Size(40, 22);
			SkinHelper.CssSize = new System.Drawing.Size(30, 22);
			SkinHelper.TransparentColor = System.Drawing.Color.Transparent;
			SkinHelper.PanelButtonBackColor = System.Drawing.Color.FromArgb(31, 141, 226);
			SkinHelper.PanelButtonForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
			SkinHelper.BorderColor = System.Drawing.Color.FromArgb(13, 141, 208);
			SkinHelper.BottomPanelBackColor = System.Drawing.Color.FromArgb(7, 16, 35);
			// This reuses PanelButtonForeColor, so it must stay after the line that assigns that
			// field. Otherwise it would copy the default empty color.
			SkinHelper.BottomPanelBorderColor = SkinHelper.PanelButtonForeColor;
		}
	}
}
