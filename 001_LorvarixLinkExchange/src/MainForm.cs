/*
 * Hosts the main window: the constructor skins the tab buttons from one image strip, SelectTab
 * swaps which content control fills pnlContent, and WndProc reacts to two message ids that other
 * instances can send. Content pages are created the first time their tab name is selected and
 * reused after that, so each page keeps its state between switches. IsLogined is shared between
 * WndProc and OnFormClosing and decides whether closing asks the user first.
 */
using Lorvarix.Data;
using Lorvarix.Data.DAL.Common;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.UserControls;
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange
{
    public partial class MainForm : CCWin.CCSkinMain
    {
        private static object syncRoot = new object();
        /// <summary>
        /// Of these four colours, only UpperBorderColor is used here, for the border drawn in
        /// OnPaintBackground.
        /// </summary>
        private static readonly Color UpperBackColor = Color.FromArgb(13, 141, 208);
        private static readonly Color LowerBackColor = Color.FromArgb(246, 246, 246);
        private static readonly Color UpperBorderColor = Color.FromArgb(13, 141, 208);
        private static readonly Color LowerBorderColor = Color.FromArgb(104, 175, 237);

        /// <summary>
        /// 显示已隐藏的主窗体
        /// </summary>
        public uint ShowHiddenWindow { get; set; }
        /// <summary>
        /// 退出当前应用程序
        /// </summary>
        public uint ExitApplication { get; set; }
        /// <summary>
        /// When true, OnFormClosing returns at once and the close goes ahead with no prompt.
        /// </summary>
        private bool IsLogined;
        private string CurrentTabName;
        private MethodInvoker ExitMethod;
        private FunctionEnum CurrentFunctionEnum;

        private IContainer components;
        private Panel pnlContent;
        private Label lblVersion;
        private PictureBox picLogo;
        private Label lblTitle;
        private LinkLabel lnkUser;
        private Panel pnlPaint;
        private MainFormTabPanel tabPanel;
        private SkinRadioButton rboTab1;
        private SkinRadioButton rboTab2;
        private SkinRadioButton rboTab3;
        private SkinRadioButton rboTab4;
        private SkinRadioButton rboTab5;
        private SkinRadioButton rboTab6;
        private ImageList imgTabs;
        private PictureBox picBanner;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip notifyMenu;
        private ToolStripMenuItem mnuShow;
        private ToolStripSeparator mnuSeparator1;
        private ToolStripMenuItem mnuExit;
        private ContextMenuStrip mainMenu;
        private ToolStripMenuItem mnuMain1;
        private ToolStripSeparator mnuSeparator2;
        private ToolStripMenuItem mnuMain2;
        private ToolStripMenuItem mnuMain3;
        private ToolStripSeparator mnuSeparator3;
        private MessageTips messageTips;
        private PictureBox picAd;
        private Panel pnlTop;

        public MainForm()
        {
            InitializeComponent();
            this.UpdateStyles();

            // Each entry must match a tab button's Name in tabPanel and a content page's Name in
            // SelectTab, so these names tie the two together.
            string[] buttons = new string[] { ConstKey.FUNCTION_TAB_1, ConstKey.FUNCTION_TAB_2, ConstKey.FUNCTION_TAB_3, ConstKey.FUNCTION_TAB_4, ConstKey.FUNCTION_TAB_5, ConstKey.FUNCTION_TAB_6 };
            imgTabs.Images.AddStrip(Properties.Resources.TabImages);
            int count = 0, length = buttons.Length;
            string imgName;
            // Each button found uses two strip images in order, normal then selected. A name that
            // is not found uses none, so later buttons shift down. For example, if only the second
            // and third names exist, they get images 0–1 and 2–3.
            for (int i = 0; i < length; i++)
            {
                imgName = buttons[i];
                Control[] imgCtrls = tabPanel.Controls.Find(imgName, false);
                if (imgCtrls.Length == 0)
                    continue;
                CCWin.SkinControl.SkinRadioButton imgCtrl = (CCWin.SkinControl.SkinRadioButton)imgCtrls[0];
                // rbFunction_CheckedChanged opens the page named by the button's Tag.
                imgCtrl.Tag = imgName;
                imgCtrl.NormlBack = imgTabs.Images[count];
                imgCtrl.MouseBack = imgTabs.Images[count];
                imgCtrl.DownBack = imgTabs.Images[count++];
                imgCtrl.SelectedNormlBack = imgTabs.Images[count];
                imgCtrl.SelectedMouseBack = imgTabs.Images[count];
                imgCtrl.SelectedDownBack = imgTabs.Images[count++];
            }
            this.picBanner.Image = Properties.Resources.Banner;
            this.picAd.Image = MService.GetWoefficient_org();

            this.notifyIcon.Icon = this.Icon;
            this.ExitMethod = new MethodInvoker(ExitProgram);
        }

        private void LogoutMenuItem_Click(object sender, EventArgs e)
        {
            // This handler is added before the asynchronous logout starts, so it is in place if
            // the application exits while Logout is still running.
            Application.ApplicationExit += new EventHandler(OnApplicationExit);
            Application.DoEvents();
            Program.InvokeHelper.InvokeAsync(new WinCommon.FormHelper.AsyncMethodInvokeHelper(new MethodInvoker(Logout), null, this));
            // The UI switches to logged-out right away, without waiting for Logout or
            // ClearLoginInfo to finish.
            SetLoginState(false);
            // BeginInvoke runs ClearLoginInfo on a thread-pool thread, and its result is never
            // collected.
            new MethodInvoker(ClearLoginInfo).BeginInvoke(null, null);
        }

		#region 窗体消息处理
		protected override void WndProc(ref Message m)
		{
            if (m.Msg == (int)ShowHiddenWindow)
                ShowMedi();
            if (m.Msg == (int)ExitApplication)
            {
                // Setting this first makes OnFormClosing skip the prompt for this close.
                IsLogined = true;
                Close();
            }
			// Both custom messages still go on to the base handler after being handled here.
			base.WndProc(ref m);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			Rectangle rect = this.ClientRectangle;

			using (SolidBrush sb = new SolidBrush(UpperBorderColor))
			using (Pen pen = new Pen(sb))
			{
				Graphics gph = e.Graphics;
				gph.DrawRectangle(pen, rect);

				// GDI+ DrawRectangle covers Width+1 by Height+1 pixels, so the first rectangle's
				// right and bottom edges fall outside the client area. This second pass draws them
				// on the last visible column and row.
				rect.Width -= 1;
				rect.Height -= 1;
				gph.DrawRectangle(pen, rect);
			}
		}
		#endregion


        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (IsLogined)
                return;
            SoftCloseAlert alert = new SoftCloseAlert();
            bool all = true, alwaysUseDef = true;
            // When ShowMe returns true, the Min_Close dialog decides the outcome, and its checkbox
            // starts as the opposite of alert.Cancel.
            if (alert.ShowMe())
            {
                Min_Close min = new Min_Close();
                min.CheckBox1.Checked = !alert.Cancel;
                min.ShowDialog();
                all = min.IsOpenAL;
                alwaysUseDef = min.use_Def;
                min.Dispose();
            }
            else
            {
                all = alert.Cancel;
                alwaysUseDef = false;
            }
            // Outcomes: if all is true, the close goes ahead. Otherwise the close is cancelled,
            // and the window is hidden only when alwaysUseDef is false; if it is true, the window
            // stays as it is.
            if (all)
                return;
            e.Cancel = true;
            if (alwaysUseDef)
                return;
            this.Hide();
        }

        private void ShowMedi()
        {
            // A hidden window is shown and put back on the taskbar. A visible one is restored if
            // minimized, then activated.
            if (!this.Visible)
            {
                this.Show();
                this.ShowInTaskbar = true;
                return;
            }
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        private void SetCurrentTab(string tabName)
        {
            CurrentTabName = tabName;
        }

		/// <summary>
		/// Every page is hidden first, then the page with this name is shown, or created if there
		/// is none yet.
		/// </summary>
		private void SelectTab(string tabName, FunctionEnum tabFunc)
		{
			SetCurrentTab(tabName);
			pnlContent.SuspendLayout();
			foreach (Control c in pnlContent.Controls)
				c.Visible = false;
			Control c1 = null;
			Control[] pnl = pnlContent.Controls.Find(tabName, false);
			IMainFunction Ui;
			if (pnl.Length > 0)
			{
				c1 = pnl[0];
				c1.Visible = true;
				// The cast follows the tab name, so a control of a different type under one of
				// these names would throw InvalidCastException.
				if (tabName == ConstKey.FUNCTION_TAB_6)
					Ui = (LinkMonitor)c1;
				else if (tabName == ConstKey.FUNCTION_TAB_5)
					Ui = (MySite)c1;
				else if (tabName == ConstKey.FUNCTION_TAB_2 || tabName == ConstKey.FUNCTION_TAB_3 || tabName == ConstKey.FUNCTION_TAB_4)
					Ui = (LnkList)c1;
				else
					Ui = (HallTab)c1;
				// A reused page runs tabFunc and then refreshes its data.
				Ui.SetSubTab(tabFunc);
				Ui.ReloadData();
				pnlContent.ResumeLayout(true);
				return;
			}

			if (tabName == ConstKey.FUNCTION_TAB_2 || tabName == ConstKey.FUNCTION_TAB_3 || tabName == ConstKey.FUNCTION_TAB_4)
			{
				c1 = new LnkList();
				(c1 as LnkList).TabName = tabName;
			}
			else if (tabName == ConstKey.FUNCTION_TAB_5)
			{
				c1 = new MySite();
			}
			else if (tabName == ConstKey.FUNCTION_TAB_6)
			{
				c1 = new LinkMonitor();
			}
			else
			{
				c1 = new HallTab();
			}
			c1.Name = tabName;
			c1.Dock = DockStyle.Fill;
			Ui = (IMainFunction)c1;
            // The tab-change handler is attached only when a page is created, so reusing a page
            // does not attach it again.
            Ui.ChangeMainFormTab += new ChangeMainFormTabHandler(OnChangeMainFormTab);
            pnlContent.Controls.Add(c1);
			// A new page runs CurrentFunctionEnum rather than tabFunc, and RefreshData is not
			// called for it.
			Ui.SetSubTab(CurrentFunctionEnum);
			pnlContent.ResumeLayout(true);
		}
	}
}
