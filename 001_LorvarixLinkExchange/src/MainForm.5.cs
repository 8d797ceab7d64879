/*
 * Runs the main window of the link-exchange client. Each login change rebuilds the sidebar, the
 * membership text and the auto job. Choosing a tab swaps a function user control into panLeft. A
 * user close can open a dialog that either exits or hides the window behind the tray icon. GetMsg
 * fetches unread server messages under a shared static lock and marshals each one to the UI
 * thread, both for the tray balloon and for the showMsg delegate. The constructor must run before
 * any login, because it is what subscribes to LoginStatus.LoginChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using Lorvarix.LinkExchange.UserControls;
using Lorvarix.Data.Model;
using Lorvarix.Data.BLL;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Common;
using WinCommon.Util;
using Lorvarix.Utility.LinkExchange;
using System.Threading;
using System.Timers;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility.Proxy;
using WinCommon.FormHelper;
using Lorvarix.Data.DAL.Common;

using Lorvarix.Data.BLL.LinkExchange;
using Lorvarix.SEO.UserForm.Common;
namespace Lorvarix.LinkExchange {
    public partial class MainForm : CCSkinMain {
        private static readonly Color DdYellowColor = Color.FromArgb(246, 246, 246);
        private static readonly Color DdBlueColor = Color.FromArgb(13, 141, 208);
        /// <summary>
        /// An alias of the blue. panLeft_Paint draws its 2-pixel border in this colour, so changing
        /// DdBlueColor changes that border too.
        /// </summary>
        private static readonly Color DdFocusColor = DdBlueColor;
        private static readonly Color DdBottomLeftColor = Color.FromArgb(104, 175, 237);
        /// <summary>
        /// GetMsg holds this lock for its whole run, sleeps included, so only one message fetch
        /// runs at a time across threads. It is static because GetMsg is static.
        /// </summary>
        private static object _initHandler = new object();
        public MainForm() {

            InitializeComponent();
            // Initial focus goes to the update button rather than to the first tab button.
            this.ActiveControl = this.Btn_Question;
            this.Icon = Properties.Resources.main_32;
            Applet.NotifyIcon.Icon = Properties.Resources.NotifyIcon;
            // All six skin states of the three tab buttons get the same image, so these buttons
            // look the same on hover, on press and when selected.
            this.skinRadioButton2.NormlBack = this.skinRadioButton3.NormlBack = this.skinRadioButton4.NormlBack = SkinResource.LinkExchange.main_tab;
            this.skinRadioButton2.MouseBack = this.skinRadioButton3.MouseBack = this.skinRadioButton4.MouseBack = SkinResource.LinkExchange.main_tab;
            this.skinRadioButton2.DownBack = this.skinRadioButton3.DownBack = this.skinRadioButton4.DownBack = SkinResource.LinkExchange.main_tab;
            this.skinRadioButton2.SelectedNormlBack = this.skinRadioButton3.SelectedNormlBack = this.skinRadioButton4.SelectedNormlBack = SkinResource.LinkExchange.main_tab;
            this.skinRadioButton2.SelectedMouseBack = this.skinRadioButton3.SelectedMouseBack = this.skinRadioButton4.SelectedMouseBack = SkinResource.LinkExchange.main_tab;
            this.skinRadioButton2.SelectedDownBack = this.skinRadioButton3.SelectedDownBack = this.skinRadioButton4.SelectedDownBack = SkinResource.LinkExchange.main_tab;
            this.pictureBox1.Image = Lorvarix.LinkExchange.ConfigHelper.LeftTop;
            skinGroupListBox1.ImageList.Images.AddStrip(SkinResource.LinkExchange.logo);
            this.skinGroupListBox1.ImageSize = new Size(210, 54);




            // InitUI is reached through this subscription each time the login state changes, using
            // LoginInfo.CurrentUser at that moment.
            LoginStatus.LoginChanged += LoginChanged;



        }
        /// <summary>
        /// 进行一些界面显示的初始化
        /// </summary>
        /// <param name="loginInfo"></param>
        private void InitUI(LoginInfo loginInfo) {
            //update
            CheckUpdate(ConfigHelper.GetAppName(), true);

            CloseChildForm();

            // When logged out, Btn_Question is turned back on explicitly, so the update check
            // stays usable.
            AllUserControls.EnableContor(panLeft, loginInfo.IsLogin);
            if (!loginInfo.IsLogin) {
                Btn_Question.Enabled = true;
            }
            // panLeft is only ever made visible here and never hidden on logout, so once a login
            // has shown it, it stays shown.
            if (!panLeft.Visible)
                panLeft.Visible = loginInfo.IsLogin;

            if (loginInfo.IsLogin) {

                lbl_UserName.Text = loginInfo.UserID;
                if (loginInfo.UserType == UserTypeEnum.user_dividual) {
                    lbVipInfo.Text = "个人用户";
                }
                else {
                    string str = string.Empty;
                    // VipType 2000 shows only the type name, with no days and no link. Otherwise,
                    // a positive Vip_expire_date is shown as remaining days: name X with 30 gives
                    // "VipX  30天" plus the priority link. A value of 0 or less shows the expired
                    // text with Vip_Point and a renewal link.
                    if (loginInfo.VipType == 2000) {
                        str = loginInfo.VipTypeName;
                    }
                    else {
                        if (loginInfo.Vip_expire_date > 0) {
                            str = Extension.format("Vip{0}  {1}天,   <a href=\"http://www.linkvip.example/plink/?account={2}\">链接优先显示</a>", loginInfo.VipTypeName, loginInfo.Vip_expire_date, loginInfo.UserID);
                        }
                        else {
                            str = Extension.format("已过期,剩余Vip点数:{0}  <a href=\"http://www.linkvip.example/plink/?account={1}\">续费</a>", loginInfo.Vip_Point, loginInfo.UserID);
                        }
                    }
                    lbVipInfo.Text = str;
                }

                picAvatar.BackgroundImage = SkinResource.LinkExchange.avatar;
            }

            // Started on every login change, whether the user is logged in or not.
            LinkExchangeAutoJob.StartAutoJob();
        }
        private void LoginChanged(object sender, EventArgs e) {
            InitUI(LoginInfo.CurrentUser);

        }

        /// <summary>
        /// 软件更新检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Question_Click(object sender, EventArgs e) {
            // Called without the extra true argument that InitUI and yuyuer pass.
            CheckUpdate(ConfigHelper.GetAppName());
        }

        private void panLeft_Paint(object sender, PaintEventArgs e) {
            base.OnPaintBackground(e);
            using (Pen pen = new Pen(DdFocusColor, 2)) {
                e.Graphics.DrawRectangle(pen, panLeft.ClientRectangle);
            }
        }

        /// <summary>
        /// The choice dialog appears only for a user close of a window that is not minimized, when
        /// EnableMinSet is on and SoftCloseAlert asks for an alert.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing) {
                if (this.WindowState != FormWindowState.Minimized && ConfigHelper.EnableMinSet) {
                    SoftCloseAlert sca = new SoftCloseAlert();
                    if (sca.IsNeedAlert()) {
                        Min_Close mc = new Min_Close();
                        // Both radio buttons are preset from the saved IsCloseToMin choice.
                        mc.rdbClose.Checked = !ConfigHelper.IsCloseToMin;
                        mc.rdb_Mintray.Checked = ConfigHelper.IsCloseToMin;
                        if (DialogResult.OK == mc.ShowDialog()) {
                            // Choosing exit clears IsCloseToMin. If CloseOrMin then returns true,
                            // flow does not return and falls through to the minimize-to-tray steps
                            // below.
                            if (mc.IsClose) {
                                //退出操作
                                ConfigHelper.IsCloseToMin = false;
                                if (!sca.CloseOrMin()) {
                                    this.Close(); return;

                                }
                            }
                            if (mc.IsCancel) {
                                e.Cancel = true;
                                return;
                            }
                            // Minimizes, hides and shows the tray icon, then cancels the close so
                            // the process keeps running.
                            this.WindowState = FormWindowState.Minimized;
                            this.Hide();
                            Applet.NotifyIcon.Visible = true;
                            e.Cancel = true;
                            return;
                        }
                        else {
                            // Dismissing the dialog without OK keeps the window open.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            // Reached when no dialog decided the close. A visible MDI child is only hidden. A
            // top-level form closes the splash and lets the close proceed.
            if (e.CloseReason == CloseReason.UserClosing) {
                if (this.IsMdiChild) {
                    if (this.Visible) {
                        this.Hide();
                        e.Cancel = true;
                        return;
                    }
                }
                else {
                    Applet.CloseSplash();
                    e.Cancel = false;
                }
            }
            base.OnFormClosing(e);
        }


        private void skinGroupListBox1_Load(object sender, EventArgs e) {
        }


        /// <summary>
        /// If the window is hidden, it is restored only when MdiHelper.MaxClosed is false. If it is
        /// visible, it is set to normal and activated, and any existing MDI child form is started
        /// again.
        /// </summary>
        private void Applet_MousedoubleClicked(object sender, EventArgs args) {
            if (this.Visible == false) {
                if (Garvatra.Common.MdiHelper.MaxClosed) {

                }
                else {
                    this.Show();
                    this.WindowState = FormWindowState.Normal;
                    this.Activate();
                }
            }
            else {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.Show();
                if (Garvatra.Common.MdiHelper.MdiChildFormExist) {

                    Garvatra.Common.MdiHelper.StartMdiChildForm();
                }
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e) {

        }

        private void skinGroupListBox1_ItemDoubleClick(object sender, EventArgs e) {

        }

        private void skinRadioButton4_Click(object sender, EventArgs e) {
            // The alert text differs by DefaultSoft, but either way this tab opens no content.
            if (SkinResource.helper.DefaultSoft == SupportSoft.LorvaRixLinkExchange)
                Garvatra.Common.MessageBoxHelper.Alert("开发中,请期待...", "爱站提示", Button.Yes);
            else
                Garvatra.Common.MessageBoxHelper.Alert("发布中,敬请期待...", "爱站提示", Button.Yes);
        }

        /// <summary>
        /// The designer also wires skinRadioButton3 to this handler, so both buttons open the
        /// LnkCenter function.
        /// </summary>
        private void skinRadioButton2_Click(object sender, EventArgs e) {
            ChangeMainContent(FunctionEnum.LnkCenter);
        }

        /// <summary>
        /// The function control shown last in panLeft. Both ChangeSubTab overloads do nothing while
        /// this is null.
        /// </summary>
        IMainFunction currentMainforUcTemp;
        /// <summary>
        /// 改变外层tab
        /// </summary>
        /// <param name="tabName"></param>
        private void ChangeMainContent(string tabName) {
            // Shows the TabPage child of panLeft whose Name equals tabName and hides every other
            // TabPage. Children that are not TabPages are left as they are.
            foreach (var item in panLeft.Controls) {

                TabPage tabPage = item as TabPage;
                if (tabPage != null && tabPage.Name == tabName) {
                    tabPage.Visible = true;
                }
                else {
                    TabPage tabPage2 = item as TabPage;
                    if (tabPage2 != null) {
                        tabPage2.Visible = false;
                    }
                }
            }
        }
        private void ChangeSubTab(string tabName) {
            if (currentMainforUcTemp == null) return;
            // Maps the name through GetFunctionEnum and forwards it to the enum overload.
            ChangeSubTab(GetFunctionEnum(tabName));
        }
        private void ChangeSubTab(FunctionEnum tabName) {
            if (currentMainforUcTemp == null) return;
            currentMainforUcTemp.SetSubTab(tabName);
        }
        /// <summary>
        /// 改变内层tab
        /// </summary>
        /// <param name="tabName"></param>
        private void ChangeMainContent(FunctionEnum tabName) {
            // Existing controls are found by the key tabName.ToString(). The control from
            // GetIMainFunctionByTab therefore needs that same Name, or it is not found on later
            // visits. AddUserControl keys on Name as well.
            if (this.panLeft.Controls[tabName.ToString()] == null) {
                // The guide flags and AppctheckyPort are reset only when the function's control is
                // first created.
                New_first_guide.isstart = false;
                UcNew_first_guide.isLoadFinish = false;
                Lorvarix.LinkExchange.ConfigHelper.AppctheckyPort = null;
                var newMain = GetIMainFunctionByTab(tabName);
                this.AddUserControl(newMain);
                currentMainforUcTemp = newMain;
                currentMainforUcTemp.ChangeMainFormTab += new ChangeMainFormTabHandler(currentMainforUcTemp_ChangeMainFormTab);
                // ChangeSubTab runs after currentMainforUcTemp is reassigned, so it targets the
                // newly added control.
                ChangeSubTab(tabName);
            }
            else {
                IMainFunction tempMain = this.panLeft.Controls[tabName.ToString()] as IMainFunction;
                if (tempMain != null) {
                    currentMainforUcTemp = tempMain;
                    currentMainforUcTemp.ChangeMainFormTab -= new ChangeMainFormTabHandler(currentMainforUcTemp_ChangeMainFormTab);
                    currentMainforUcTemp.ChangeMainFormTab += new ChangeMainFormTabHandler(currentMainforUcTemp_ChangeMainFormTab);
                    // On a revisit, the existing control reloads its data instead of being
                    // rebuilt.
                    currentMainforUcTemp.ReloadData();
                    ChangeSubTab(tabName);
                }

            }
        }

        void currentMainforUcTemp_ChangeMainFormTab(object sender, ChangeMainFormTabHandlerEventArgs e) {
            // Lets a function control ask for another main tab: content switches first, then the
            // sub tab.
            ChangeMainContent(e.FunctionName);
            ChangeSubTab(e.FunctionName);
        }






        /// <summary>
        /// Hides panLeft and suspends layout while every child is hidden. A child with the same
        /// Name already present stays hidden by that loop, and the new control is added docked to
        /// fill only if no such child exists.
        /// </summary>
        private void AddUserControl(UserControl control) {
            panLeft.Visible = false;
            panLeft.SuspendLayout();
            foreach (Control item in panLeft.Controls) {
                item.Visible = false;
            }

            if (!panLeft.Controls.ContainsKey(control.Name)) {
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                panLeft.Controls.Add(control);
            }
            panLeft.ResumeLayout(false);
            panLeft.Visible = true;
        }


        private void skinGroupListBox1_ItemSelected_1(object sender, EventArgs e) {

        }

        /// <summary>
        /// The settings tab handler. When panLeft is hidden, it opens LoginForm modally (as a
        /// re-login if a user is already logged in) and runs the update check after a successful
        /// login. Otherwise it sets DialogResult to OK and then hides and closes this form.
        /// </summary>
        private void yuyuer(object sender, EventArgs e) {
            //闪烁自注销
            IMBlink.OnClickCleae();
            if (ConfigHelper.Visablebole = true) {
                ConfigHelper.Visablebole = false;
            }
            if (panLeft.Visible == false) {
                LoginForm lf = null;
                lf = new LoginForm();
                if (LoginInfo.CurrentUser.IsLogin)
                    lf.IsReLogin = true;
                DialogResult result = lf.ShowDialog(this);
                if (lf.LoginSuccess && LoginInfo.CurrentUser.IsLogin == true) {
                    CheckUpdate(ConfigHelper.GetAppName(), true);
                }

            }
            else {
                this.DialogResult = DialogResult.OK;
                this.Hide();
                this.Close();
            }
        }


        private void msgShow_Click(object sender, EventArgs e) {
            // Clears the blink state in the same way as yuyuer before opening the login view.
            IMBlink.OnClickCleae();
            ShowLogin(true);
        }
        /// <summary>
        /// 向服务端请求数据
        /// </summary>
        /// <param name="source">内层方法</param>
        /// <param name="args"></param>
        public static void BeginRequestMsg(object source, ElapsedEventArgs args) {
            // Runs HandlerRequestMsg through delegate BeginInvoke, so the elapsed callback returns
            // at once. Nothing is started when source is null or Applet.MainForm is not yet set.
            if (source != null) {

                EventHandler eh = new EventHandler(HandlerRequestMsg);
                if (Applet.MainForm != null)
                    eh.BeginInvoke(source, args, null, null);
            }
        }

        static void GetMsg() {
            Monitor.Enter(_initHandler);
            try {

                if (Garvatra.Common.InternetHelper.IsConnected) {

                    // Unread messages are requested by the current user's Email.
                    LinkMsgResponseInfo[] infos = LinkMsgApi.GetUnReadMsg(LoginInfo.CurrentUser.Email);
                    //没有新消息
                    if (infos.Length <= 0) {
                        // With no messages, the thread waits 1000*60*1 = 60,000 ms before
                        // returning, still holding the lock. The offline branch below waits the
                        // same way.
                        Thread.Sleep(1000 * 60 * 1);
                        return;
                    }
                    bool showMeaasge = false;
                    if (Applet.MainForm.IsDisposed == false) {
                        showMeaasge = true;
                    }
                    foreach (LinkMsgResponseInfo item in infos) {
                        if (Applet.MainForm != null) {
                            if (string.IsNullOrEmpty(item.MsgTitle)) {
                                // Balloon properties are set through Invoke so the NotifyIcon is
                                // touched on the UI thread. An empty title leaves the previous
                                // BalloonTipTitle in place.
                                Applet.MainForm.Invoke(new Action(() => {
                                    Applet.NotifyIcon.BalloonTipText = item.MsgContent;
                                }));
                            }
                            else {
                                Applet.MainForm.Invoke(new Action<string, string>((t, c) => {
                                    Applet.NotifyIcon.BalloonTipTitle = t;
                                    Applet.NotifyIcon.BalloonTipText = c;
                                }), item.MsgTitle, item.MsgContent);
                            }

                            // Hands ID, type, content and link to showMsg on the UI thread, in the
                            // order of its four type parameters.
                            Applet.MainForm.Invoke(showMsg, item.ID, item.MsgType, item.MsgContent, item.MsgLink);
                        }
                    }



                }
                else {
                    Thread.Sleep(1000 * 60 * 1);

                }
            }
            finally {
                Monitor.Exit(_initHandler);
            }
        }

        /// <summary>
        /// The static per-message UI callback. GetMsg invokes it with ID, type, content and link.
        /// </summary>
        static Action<short, int, string, string> showMsg;

        private void MainForm_Load(object sender, EventArgs e) {
            // Records this product as the last UI state for SoftCloseAlert.
            SoftCloseAlert.LastUISoftState = SupportSoft.LorvaRixLinkExchange;
            if (Lorvarix.LinkExchange.ConfigHelper.IsHideBrand) {

                skinGroupListBox1.Hide();
                panel1.Hide();
                picAvatar.Hide();
                // With the brand hidden, the username label shows the product's full name: white
                // for LorvaRixLinkExchange, dark grey otherwise.
                lbl_UserName.Text = SkinResource.helper.CurrentSupportSoft.FullName;
                lbl_UserName.ForeColor = SkinResource.helper.DefaultSoft == SupportSoft.LorvaRixLinkExchange ? Color.White : Color.FromArgb(51, 51, 51);
                skinRadioButton2.Image = SkinResource.LinkExchange.main_tab;
                skinRadioButton4.Image = SkinResource.LinkExchange.tab_sbymarkets;
                skinRadioButton3.Image = SkinResource.LinkExchange.tab_web;
                skinRadioButton1.Hide();
                Btn_Question.Hide();
                msgShow.Hide();

            }
            // The branding changes run before Main_Load.
            Main_Load(sender, e);
        }


        /// <summary>
        /// The same choice flow as OnFormClosing, for callers outside a close event, but with no
        /// cancel branch. After OK it minimizes to the tray, unless exit was chosen and CloseOrMin
        /// returned false. Dismissing the dialog does nothing.
        /// </summary>
        public void Close_Min() {
            if (this.WindowState != FormWindowState.Minimized && ConfigHelper.EnableMinSet) {
                SoftCloseAlert sca = new SoftCloseAlert();
                if (sca.IsNeedAlert()) {
                    Min_Close mc = new Min_Close();
                    mc.rdbClose.Checked = !ConfigHelper.IsCloseToMin;
                    mc.rdb_Mintray.Checked = ConfigHelper.IsCloseToMin;
                    if (DialogResult.OK == mc.ShowDialog()) {
                        if (mc.IsClose) {
                            //退出操作
                            ConfigHelper.IsCloseToMin = false;
                            if (!sca.CloseOrMin()) {
                                this.Close(); return;

                            }


                        }

                        this.WindowState = FormWindowState.Minimized;
                        this.Hide();
                        Applet.NotifyIcon.Visible = true;
                        return;
                    }
                    else {

                        return;
                    }
                }
            }

        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // This event is raised by base.OnFormClosing, which the override reaches only on paths
            // that do not cancel. The designer's Dispose also calls SynDataTimer.BeginTimer when
            // components is set.
            Dispose();
        }
    }
}
