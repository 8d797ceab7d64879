/*
 * A rounded, top-most notice window. On load it slides in from the right edge to the bottom-right
 * corner of the screen's working area. On closing it slides out again, unless its owner is
 * closing. InitInformation fills in the text and maps the message type to a function name, which
 * btnClose_Click passes to TipsClicked subscribers before closing. A timer closes the notice once
 * it fires while the cursor is outside the window. Clicking the link pauses that timer while a
 * message center dialog is shown modally.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CCWin;
using CCWin.SkinControl;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model.LinkExchange;

namespace Lorvarix.SEO.UserForm.Common
{
	/// <summary>
	/// 窗体通知类
	/// </summary>
	public class FrmInformation : CCSkinMain
	{
		/// <summary>
		/// Win32 AnimateWindow flags: the horizontal bits set the slide direction, AW_SLIDE chooses
		/// slide over roll, and AW_HIDE makes the animation hide the window.
		/// </summary>
		private const int AW_HOR_POSITIVE = 0x00000001;
		private const int AW_HOR_NEGATIVE = 0x00000002;
		private const int AW_HIDE = 0x00010000;
		private const int AW_SLIDE = 0x00040000;

		/// <summary>
		/// 消息中心点击事件
		/// </summary>
		public virtual event TipsClickedHandler TipsClicked;

		/// <summary>
		/// 父窗体
		/// </summary>
		public Form Parent { get; set; }

		/// <summary>
		/// Set only by InitInformation and sent by btnClose_Click; it stays null if no case
		/// matches.
		/// </summary>
		private string functionName;
		private string title;
		
		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public FrmInformation()
		{
			InitializeComponent();
			SkinHelper.SetSkin(this);
			RoundStyle = CCWin.SkinClass.RoundStyle.All;
			Radius = 6;

			this.btnClose.Image = SkinResource.Skin.search_mini;
			this.pnlIcon.BackgroundImage = SkinResource.LinkExchange.tips_info;
			this.pnlIcon.BackgroundImageLayout = ImageLayout.Center;
		}

		#endregion

		/// <summary>
		/// 初始显示
		/// </summary>
		/// <param name="text">显示文本</param>
		/// <param name="title">标题</param>
		/// <param name="type">提醒类型：0-入群，1-好友添加，2-系统信息，3-教育包信息，4-新增交换需求通知，5-添加好有通知, 6-加入教育包</param>
		private void InitInformation(string text, string title, int type)
		{
			#region

			this.lblTitle.Text = text;
			this.title = title;

			// An int that matches none of the listed members reaches no case, so functionName
			// keeps its previous value.
			var msgType = (LinkExchangeMsgEnum)type;
			switch (msgType)
			{
				case LinkExchangeMsgEnum.JoinGroup:
				case LinkExchangeMsgEnum.GroupInfo:
				case LinkExchangeMsgEnum.JoinGroupPackage:
					this.functionName = "ShowGroupMessage";
					break;
				case LinkExchangeMsgEnum.FriendApply:
				case LinkExchangeMsgEnum.SystemInfo:
				case LinkExchangeMsgEnum.NewFriend:
					this.functionName = "ShowMessage";
					break;
				case LinkExchangeMsgEnum.NewSwap:
					this.functionName = "ShowSwapMessage";
					break;
			}

			#endregion
		}
		
		/// <summary>
		/// 窗体显示时开始滑动显示消息体
		/// </summary>
		private void FrmInformation_Load(object sender, EventArgs e)
		{
			#region
			Rectangle rect = Screen.GetWorkingArea(this);
			// For example, a working area ending at (1920, 1040) with a window 300 wide and 150
			// high puts the top-left corner at (1620, 890).
			Point ObjPoint = new Point(rect.Right - this.Width, rect.Bottom - this.Height);
			this.Location = ObjPoint;
			// AW_HOR_NEGATIVE slides the window in from right to left over 150 ms.
			CCWin.Win32.NativeMethods.AnimateWindow(this.Handle, 150, AW_SLIDE | AW_HOR_NEGATIVE);

			#endregion
		}

		/// <summary>
		/// 计时器到时，鼠标不在窗体上则关闭
		/// </summary>
		private void timerClose_Tick(object sender, EventArgs e)
		{
			#region
			Rectangle rect = this.Bounds;
			// The designer sets the timer to tick every 60000 ms. A hovered notice survives a tick
			// and is checked again at the next one.
			if (!rect.Contains(Cursor.Position))
			{
				this.Close();
			}
			#endregion
		}
		
		/// <summary>
		/// 窗体关闭
		/// </summary>
		private void FrmInformation_FormClosing(object sender, FormClosingEventArgs e)
		{
			#region
			// When the owner is closing, the form closes without the slide-out animation.
			if (e.CloseReason != CloseReason.FormOwnerClosing)
			{
				// AW_HOR_POSITIVE reverses the entrance, so the window slides out to the right.
				CCWin.Win32.NativeMethods.AnimateWindow(this.Handle, 150, AW_HIDE | AW_SLIDE | AW_HOR_POSITIVE);
			}
			#endregion
		}

		/// <summary>
		/// 消息框点击事件
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			#region
			if (TipsClicked != null)
			{
				// Subscribers use FunctionName to choose which view to open.
				TipsClicked(this, new TipsClickedEventArgs { FunctionName = functionName });
			}
			this.Close();
			#endregion
		}

		/// <summary>
		/// 链接点击事件
		/// </summary>
		private void lblInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			#region

			if (TipsClicked != null)
			{
				// Unlike the close button, these arguments carry no function name.
				TipsClicked(this, new TipsClickedEventArgs());
			}

			// This opens modally with the notice as owner. The close timer is paused while
			// the dialog is open.
			this.timerClose.Stop();
			// ShowDialog blocks here, so the timer restarts only after the message center is
			// closed.
			using (var frmMsgCenter = new Lorvarix.LinkExchange.Forms.frmMsgCenter())
			{
				frmMsgCenter.ShowDialog(this);
			}
			this.timerClose.Start();

			#endregion
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x08000000;//显示时不激活窗口
				return cp;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns timerClose, so disposing it also stops and frees the
			// timer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInformation));
			this.pnlIcon = new CCWin.SkinControl.SkinPanel();
			this.lblTitle = new CCWin.SkinControl.SkinLabel();
			this.timerClose = new System.Windows.Forms.Timer(this.components);
			this.btnClose = new CCWin.SkinControl.SkinButton();
			this.lblInformation = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
			this.SuspendLayout();
			// 
			// pnlIcon
			// 
			this.pnlIcon.BackColor = System.Drawing.Color.Transparent;
			this.pnlIcon.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.pnlIcon.DownBack = null;
			this.pnlIcon.Location = new System.Drawing.Point(24, 48);
			this.pnlIcon.MouseBack = null;
			this.pnlIcon.Name = "ayDmKOoIP";
			this.pnlIcon.NormlBack = null;
			this.pnlIcon.Radius = 4;
			this.pnlIcon.Size = new System.Drawing.Size(53, 53);
			this.pnlIcon.TabIndex = 0;
			// 
			// lblTitle
			// 
			this.lblTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTitle.Location = new System.Drawing.Point(94, 41);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(172, 68);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "标题";
			// 
			// timerClose
			// 
			this.timerClose.Enabled = true;
			this.timerClose.Interval = 60000;
			this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.DownBack = null;
			this.btnClose.DrawType = CCWin.SkinControl.DrawStyle.None;
			this.btnClose.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnClose.ImageSize = new System.Drawing.Size(16, 12);
			this.btnClose.Location = new System.Drawing.Point(145, 117);
			this.btnClose.MouseBack = null;
			this.btnClose.Name = "btnClose";
			this.btnClose.NormlBack = null;
			this.btnClose.Size = new System.Drawing.Size(64, 31);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "关 闭";
			this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblInformation
			// 
			this.lblInformation.ActiveLinkColor = System.Drawing.Color.FromArgb(2, 110, 155);
			this.lblInformation.AutoSize = true;
			this.lblInformation.BackColor = System.Drawing.Color.Transparent;
			this.lblInformation.DisabledLinkColor = System.Drawing.Color.FromArgb(2, 110, 155);
			this.lblInformation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblInformation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblInformation.LinkColor = System.Drawing.Color.FromArgb(2, 110, 155);
			this.lblInformation.Location = new System.Drawing.Point(227, 126);
			this.lblInformation.Name = "lblInformation";
			this.lblInformation.Size = new System.Drawing.Size(65, 17);
			this.lblInformation.TabIndex = 2;
			this.lblInformation.TabStop = true;
			this.lblInformation.Text = "点击查看";
			this.lblInformation.VisitedLinkColor = System.Drawing.Color.FromArgb(2, 110, 155);
			this.lblInformation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInformation_LinkClicked);
			// 
			// FrmInformation
			// 
			this.BorderPalace = ((System.Drawing.Image)(resources.GetObject("ayDmKOoIP.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(300, 150);
			this.Controls.Add(this.lblInformation);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pnlIcon);
			this.Name = "FrmInformation";
			this.Text = "FrmInformation";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInformation_FormClosing);
			this.Load += new System.EventHandler(this.FrmInformation_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		private System.ComponentModel.IContainer components = null;
		private SkinLabel lblTitle;
		private SkinPanel pnlIcon;
		private Timer timerClose;
		private SkinButton btnClose;
		private Lorvarix.SEO.CustomControl.CustomLinkLabel lblInformation;
	}
}
