/*
 * Main window of the program. The constructor gives each tab radio button two images from one
 * image strip. ShowTabPage shows one page control inside a panel: it builds the control the first
 * time its name is asked for and reuses it after that, driving every page through IMainFunction.
 * WndProc handles two custom window messages, one to restore the window and one to exit.
 * OnFormClosing uses the isExit flag, the SoftCloseAlert settings or the Min_Close dialog to
 * decide whether to close, hide to the tray, or stay open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.UserControls;
using Lorvarix.LinkExchange.Utils;

using System.Data.SqlClient;
using System.Drawing;
using CCWin;
using CCWin.SkinControl;
using WinCommon.FormHelper;
using Lorvarix.Data.DAL.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Forms;

namespace Lorvarix.LinkExchange
{
    public partial class MainForm : CCWin.CCSkinMain
    {
        #region 声明变量
        private static readonly Color SkinWhite = Color.FromArgb(255, 255, 255);
        private static readonly Color SkinBlack = Color.FromArgb(39, 39, 47);
        private static readonly Color SkinBlue = Color.FromArgb(1, 135, 250);
        private static readonly Color SkinGreen = Color.FromArgb(113, 209, 6);

        /// <summary>
        /// These names are looked up as control names with Controls.Find, in main_TabPanel for the
        /// buttons and in main_FtPanTabPage for the pages.
        /// </summary>
        private const string HallTabPage = "hall_TabPage";
        private const string LnkAdminTabPage = "lnkAdmin_TabPage";
        private const string LnkCenterTabPage = "lnkCenter_TabPage";
        private const string SiteAdvTabPage = "siteAdv_TabPage";
        private const string MineTabPage = "mine_TabPage";
        private const string LnkMonitorTabPage = "lnkMonitor_TabPage";

        /// <summary>
        /// Set in the constructor to wrap LoadMainData.
        /// </summary>
        private System.Windows.Forms.MethodInvoker method;
        /// <summary>
        /// Window message numbers that WndProc compares against each incoming message.
        /// </summary>
        public uint ShowHiddenWindow { get; set; }
        public uint ExitApplication { get; set; }
        /// <summary>
        /// Set only when the ExitApplication message arrives, so that OnFormClosing closes without
        /// asking.
        /// </summary>
        private bool isExit = false;//退出标识
        private string strFocusDesc;
        /// <summary>
        /// Passed to LoadFunction on pages that ShowTabPage creates for the first time.
        /// </summary>
        private FunctionEnum currentFunction;

        private IContainer components;
        private Panel main_FtPanTabPage;
        private Label main_LblTitle;
        private PictureBox main_PicLogo;
        private Label main_LblUser;
        private LinkLabel main_LnkUser;
        private Panel main_PanTop;
        private MainFormTabPanel main_TabPanel;
        private SkinRadioButton main_rBtnLnkCenter;
        private SkinRadioButton main_rBtnHallCenter;
        private SkinRadioButton main_rBtnLnkAdmin;
        private SkinRadioButton main_rBtnLnkMonitor;
        private SkinRadioButton main_rBtnSiteAdv;
        private SkinRadioButton main_rBtnMine;
        private ImageList main_ImgListTab;
        private PictureBox main_PicBanner;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip notifyMenu;
        private ToolStripMenuItem notifyMenuItemShow;
        private ToolStripSeparator notifyMenuSeparator;
        private ToolStripMenuItem notifyMenuItemExit;
        private ContextMenuStrip optionMenu;
        private ToolStripMenuItem optionMenuItem1;
        private ToolStripSeparator optionMenuSeparator1;
        private ToolStripMenuItem optionMenuItem2;
        private ToolStripMenuItem optionMenuItem3;
        private ToolStripSeparator optionMenuSeparator2;
        private MessageTips main_MessageTips;
        private PictureBox main_PicBottom;
        private Panel main_PanBottom;

        private void InitFocusDesc(string desc)
        {
            // Stores a cleaned copy of the tab name that ShowTabPage passes in.
            strFocusDesc = TextHelper.Clean(desc);
        }

        #endregion

        #region 构造方法
        public MainForm()
        {
            InitializeComponent();
            SetMainFormTabStyle();

            #region 右下头像托盘
            notifyIcon.Text = this.Text;
            #endregion

            // The order of these names decides which images from the strip each button gets.
            string[] tabNames = { HallTabPage, LnkAdminTabPage, LnkCenterTabPage, SiteAdvTabPage, MineTabPage, LnkMonitorTabPage };
            // AddStrip cuts the strip into images of the ImageList's ImageSize, stored in order.
            main_ImgListTab.Images.AddStrip(Properties.Resources.main_tab_strip);
            // Moves forward by two for each button found. With all six found, the hall button gets
            // images 0 and 1, lnkAdmin gets 2 and 3, and lnkMonitor gets 10 and 11. If one button
            // is missing, every later button shifts two images back.
            int _index = 0;
            for (int i = 0; i < tabNames.Length; i++)
            {
                Control[] found = main_TabPanel.Controls.Find(tabNames[i], false);
                if (found.Length == 0)
                {
                    continue;
                }
                // Assumes the named control is a SkinRadioButton; any other type throws
                // InvalidCastException.
                SkinRadioButton rbtn = (SkinRadioButton)found[0];
                rbtn.UncheckedNormal = main_ImgListTab.Images[_index];
                rbtn.UncheckedHover = main_ImgListTab.Images[_index];
                rbtn.UncheckedPressed = main_ImgListTab.Images[_index++];
                rbtn.CheckedNormal = main_ImgListTab.Images[_index];
                rbtn.CheckedHover = main_ImgListTab.Images[_index];
                rbtn.CheckedPressed = main_ImgListTab.Images[_index++];
            }
            main_PicBanner.Image = Properties.Resources.main_banner;
            main_PicBottom.Image = Properties.Resources.main_bottom;
            method = new System.Windows.Forms.MethodInvoker(LoadMainData);
        }

        #endregion
        #region 事件
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == this.ShowHiddenWindow) // User is trying to restore it 
            {
                this.ShowMainWindow();
            }
            if (m.Msg == this.ExitApplication)
            {
                isExit = true;
                this.Close();
            }
            // The base handler still runs for the custom messages too.
            base.WndProc(ref m);
        }
        /// <summary>
        /// 重绘背景色
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // DrawRectangle covers one pixel beyond Width and Height. On an 800x600 area the first
            // right edge lands at x=800, outside the form, so the second, shrunk rectangle draws
            // it at x=799. Together they give a one-pixel border on every side.
            Rectangle r = this.DisplayRectangle;
            using (SolidBrush brush = new SolidBrush(SkinBlue))
            {
                using (Pen pen = new Pen(brush, 1f))
                {
                    e.Graphics.DrawRectangle(pen, r);
                    r.Height -= 1;
                    r.Width -= 1;
                    e.Graphics.DrawRectangle(pen, r);
                }
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call runs first, so Closing handlers have already run before the checks
            // below.
            base.OnFormClosing(e);
            if (isExit)
            {
                return;
            }
            //是否退出窗体的标识
            bool flag = true, isCancle = true;
            SoftCloseAlert model = new SoftCloseAlert();

            if (model.sc_ShowAlert)
            {
                using (Min_Close close = new Min_Close())
                {
                    // The dialog pre-ticks minimize when the saved setting is not to exit.
                    close.chkMinimize.Checked = !(model.sc_IsExit);

                    close.ShowDialog();
                    flag = close.IsExit;
                    isCancle = close.isCancle;
                }
            }
            else
            {
                // With no prompt, the saved setting decides, and not exiting always means hiding.
                flag = model.sc_IsExit;
                isCancle = false;
            }
            // flag false with isCancle false cancels the close and hides to the tray. flag false
            // with isCancle true only cancels the close. flag true lets it close.
            if (!flag)
            {
                e.Cancel = true;
                if (!isCancle)
                {
                    this.Hide();
                }
            }
        }
        #endregion
        #region 窗体的Max / NoMax /NoMin事件
        private void ShowMainWindow()
        {
            // A visible window is restored if minimized and then activated. A hidden one is shown
            // again and put back on the taskbar.
            if (this.Visible)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                this.Activate();
            }
            else
            {
                this.Show();
                this.ShowInTaskbar = true;
            }
        }

        #endregion

        /// <summary>
        /// 双击任务栏图标,弹出客户端窗口时发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // ChangeFormToFront runs when the message queue next goes idle. DoEvents processes
            // pending messages first.
            Application.Idle += new System.EventHandler(this.ChangeFormToFront);
            Application.DoEvents();
            // User info refreshes through the helper with this form as its target, while the
            // message check below runs through delegate BeginInvoke without waiting.
            new WinCommon.FormHelper.AsyncMethodInvokeHelper(new System.Windows.Forms.MethodInvoker(this.RefreshUserInfo), null, this).Start();
            this.ShowLoading(false);
            new System.Windows.Forms.MethodInvoker(this.CheckNewMessages).BeginInvoke(null, null);
        }

        private void ShowTabPage(string tabPage, FunctionEnum function)
        {
            InitFocusDesc(tabPage);
            // Layout stays suspended while pages are toggled, and both exit paths resume it with
            // ResumeLayout(true).
            main_FtPanTabPage.SuspendLayout();
            // Every page is hidden first so that only the requested one ends up visible.
            foreach (Control ctl in main_FtPanTabPage.Controls)
            {
                ctl.Visible = false;
            }
            Control c = null;
            Control[] found = main_FtPanTabPage.Controls.Find(tabPage, false);
            if (found.Length > 0)
            {
                c = found[0];
                c.Visible = true;
                IMainFunction page;
                // The cast is chosen by name and must match the type created for that name below,
                // or it throws.
                if (tabPage == LnkMonitorTabPage)
                {
                    page = (LinkMonitor)c;
                }
                else if (tabPage == MineTabPage)
                {
                    page = (MySite)c;
                }
                else if (tabPage == LnkAdminTabPage || tabPage == LnkCenterTabPage || tabPage == SiteAdvTabPage)
                {
                    page = (LnkList)c;
                }
                else
                {
                    page = (HallTab)c;
                }
                // A reused page is loaded with the function argument and then refreshed.
                page.LoadFunction(function);
                page.RefreshPage();
                main_FtPanTabPage.ResumeLayout(true);
                return;
            }

            // The three link names share the LnkList type; GetLnkList(tabPage) tells them apart.
            if (tabPage == LnkAdminTabPage || tabPage == LnkCenterTabPage || tabPage == SiteAdvTabPage)
            {
                c = new LnkList();
                (c as LnkList).GetLnkList(tabPage);
            }
            else if (tabPage == MineTabPage)
            {
                c = new MySite();
            }
            else if (tabPage == LnkMonitorTabPage)
            {
                c = new LinkMonitor();
            }
            else
            {
                c = new HallTab();
            }
            // Naming the control after the tab lets the next Find for it return the existing
            // control.
            c.Name = tabPage;
            c.Dock = DockStyle.Fill;
            ((IMainFunction)c).ChangeMainFormTab(new ChangeMainFormTabHandler(this.OnChangeMainFormTab));
            main_FtPanTabPage.Controls.Add(c);
            ((IMainFunction)c).LoadFunction(currentFunction);
            main_FtPanTabPage.ResumeLayout(true);
        }
    }

}
