/*
 * Shows a borderless, always-on-top notice that animates into the bottom-right corner of its
 * screen's working area on load and animates out on close. SetMessage fills the label and picks
 * the function name that a click on the view button reports. Both the view button and the
 * message-centre link raise TipsClicked; the button then closes the popup, while the link opens
 * the message centre as a modal dialog. A one-minute timer closes the popup whenever the cursor is
 * outside its bounds at a tick.
 */
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.SEO.CustomControl;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using CCWin.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvarix.SEO.UserForm.Common
{
	public class FrmInformation : CCSkinMain
	{
		private Form parent;

		/// <summary>
		/// Stays null until SetMessage matches one of its message types, and is sent as
		/// FunctionName by the view button.
		/// </summary>
		private string clickFunctionName;

		private string functionName;

		private IContainer components;

		private SkinLabel lblMessage;

		private SkinPanel pnlIcon;

		private System.Windows.Forms.Timer timerClose;

		private SkinButton btnView;

		private CustomLinkLabel lnkMsgCenter;

		public virtual event TipsClickedHandler TipsClicked;

		public Form Parent
		{
			get
			{
				return this.parent;
			}
			set
			{
				this.parent = value;
			}
		}

		public FrmInformation()
		{
			this.InitializeComponent();
			SkinHelper.SetSkin(this);
			base.RoundStyle = RoundStyle.All;
			base.Radius = 6;
			this.btnView.Image = SkinResource.Skin.search_mini;
			this.pnlIcon.BackgroundImage = SkinResource.LinkExchange.tips_info;
			this.pnlIcon.BackgroundImageLayout = ImageLayout.Center;
		}

		/// <summary>A notice: its text, and the tab its type opens when viewed.</summary>
		public FrmInformation(string text, string functionName, int cType) : this()
		{
			this.SetMessage(text, functionName, cType);
		}

		/// <summary>
		/// Every time the window handle is created, this ORs one extra flag into the extended
		/// window style.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ExStyle = (createParams.ExStyle | 134217728);
				return createParams;
			}
		}

		private void SetMessage(string text, string functionName, int cType)
		{
			this.lblMessage.Text = text;
			this.functionName = functionName;
			// The value goes through short before the enum cast, so an int outside that range
			// wraps; any type not listed leaves clickFunctionName unchanged.
			LinkExchangeMsgEnum linkExchangeMsgEnum = (LinkExchangeMsgEnum)(short)cType;
			switch (linkExchangeMsgEnum)
			{
			case LinkExchangeMsgEnum.WaitForUplink:
			case LinkExchangeMsgEnum.CompleteUplink:
			case LinkExchangeMsgEnum.DownLink:
				this.clickFunctionName = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(22);
				break;
			case LinkExchangeMsgEnum.StopLink:
				this.clickFunctionName = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(44);
				break;
			case LinkExchangeMsgEnum.WaitForAgree:
			case LinkExchangeMsgEnum.RefuseApplyLink:
			case LinkExchangeMsgEnum.CancelApply:
				this.clickFunctionName = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(0);
				break;
			}
		}

		private void FrmInformation_Load(object sender, EventArgs e)
		{
			Rectangle workingArea = Screen.GetWorkingArea(this);
			// A 1920 by 1040 working area and a 300 by 150 form give a location of (1620, 890).
			Point point = new Point(workingArea.Right - base.Width, workingArea.Bottom - base.Height);
			base.Location = point;
			NativeMethods.AnimateWindow(base.Handle, 150, 262146);
		}

		/// <summary>
		/// This runs once a minute, and the popup stays open if the cursor is over it at that
		/// moment.
		/// </summary>
		private void timerClose_Tick(object sender, EventArgs e)
		{
			Rectangle bounds = base.Bounds;
			if (!bounds.Contains(Cursor.Position))
			{
				base.Close();
			}
		}

		private void FrmInformation_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When the owner form is closing, the exit animation is skipped.
			if (e.CloseReason != CloseReason.FormOwnerClosing)
			{
				NativeMethods.AnimateWindow(base.Handle, 150, 327681);
			}
		}

		private void btnView_Click(object sender, EventArgs e)
		{
			if (this.TipsClicked != null)
			{
				TipsClickedEventArgs tipsClickedEventArgs = new TipsClickedEventArgs();
				tipsClickedEventArgs.FunctionName = this.clickFunctionName;
				this.TipsClicked(this, tipsClickedEventArgs);
			}
			// The popup closes even when no handler is attached.
			base.Close();
		}

		private void lnkMsgCenter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (this.TipsClicked != null)
			{
				// FunctionName is left unset here, unlike the view button.
				this.TipsClicked(this, new TipsClickedEventArgs());
			}
			// ShowDialog blocks until the message centre closes, and the popup is its owner. The
			// close timer is paused meanwhile, so the popup does not close the dialog it owns.
			this.timerClose.Stop();
			using (frmMsgCenter msgCenter = new frmMsgCenter())
			{
				msgCenter.ShowDialog(this);
			}
			this.timerClose.Start();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmInformation));
			this.pnlIcon = new SkinPanel();
			this.lblMessage = new SkinLabel();
			this.timerClose = new System.Windows.Forms.Timer(this.components);
			this.btnView = new SkinButton();
			this.lnkMsgCenter = new CustomLinkLabel();
			base.SuspendLayout();
			this.pnlIcon.BackColor = Color.Transparent;
			this.pnlIcon.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.pnlIcon.DownBack = null;
			this.pnlIcon.Location = new Point(24, 48);
			this.pnlIcon.MouseBack = null;
			this.pnlIcon.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(72);
			this.pnlIcon.NormlBack = null;
			this.pnlIcon.Radius = 4;
			this.pnlIcon.Size = new Size(53, 53);
			this.pnlIcon.TabIndex = 0;
			this.lblMessage.ArtTextStyle = ArtTextStyle.None;
			this.lblMessage.BackColor = Color.Transparent;
			this.lblMessage.BorderColor = Color.White;
			this.lblMessage.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblMessage.Location = new Point(94, 41);
			this.lblMessage.Margin = new Padding(0);
			this.lblMessage.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(104);
			this.lblMessage.Size = new Size(172, 68);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(124);
			this.timerClose.Enabled = true;
			this.timerClose.Interval = 60000;
			this.timerClose.Tick += this.timerClose_Tick;
			this.btnView.BackColor = Color.Transparent;
			this.btnView.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnView.Cursor = Cursors.Hand;
			this.btnView.DownBack = null;
			this.btnView.DrawType = DrawStyle.None;
			this.btnView.Font = new Font("宋体", 9.75f, FontStyle.Underline, GraphicsUnit.Point, 134);
			this.btnView.ImageSize = new Size(16, 12);
			this.btnView.Location = new Point(145, 117);
			this.btnView.MouseBack = null;
			this.btnView.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(136);
			this.btnView.NormlBack = null;
			this.btnView.Size = new Size(64, 31);
			this.btnView.TabIndex = 1;
			this.btnView.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(162);
			this.btnView.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnView.UseVisualStyleBackColor = false;
			this.btnView.Click += this.btnView_Click;
			this.lnkMsgCenter.ActiveLinkColor = Color.FromArgb(2, 110, 155);
			this.lnkMsgCenter.AutoSize = true;
			this.lnkMsgCenter.BackColor = Color.Transparent;
			this.lnkMsgCenter.DisabledLinkColor = Color.FromArgb(2, 110, 155);
			this.lnkMsgCenter.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lnkMsgCenter.LinkBehavior = LinkBehavior.HoverUnderline;
			this.lnkMsgCenter.LinkColor = Color.FromArgb(2, 110, 155);
			this.lnkMsgCenter.Location = new Point(227, 126);
			this.lnkMsgCenter.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(170);
			this.lnkMsgCenter.Size = new Size(65, 17);
			this.lnkMsgCenter.TabIndex = 2;
			this.lnkMsgCenter.TabStop = true;
			this.lnkMsgCenter.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(190);
			this.lnkMsgCenter.VisitedLinkColor = Color.FromArgb(2, 110, 155);
			this.lnkMsgCenter.LinkClicked += this.lnkMsgCenter_LinkClicked;
			base.BorderPalace = (Image)componentResourceManager.GetObject(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(208));
			base.ClientSize = new Size(300, 150);
			base.Controls.Add(this.lnkMsgCenter);
			base.Controls.Add(this.btnView);
			base.Controls.Add(this.lblMessage);
			base.Controls.Add(this.pnlIcon);
			base.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(248);
			this.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(280);
			base.TopMost = true;
			base.FormClosing += this.FrmInformation_FormClosing;
			base.Load += this.FrmInformation_Load;
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
