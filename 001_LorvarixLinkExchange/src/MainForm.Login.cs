/*
 * Runs the main window's login-dependent behaviour: logging in, showing the account header,
 * polling for notices, refreshing session data, and handling the menus, the tray icon and
 * switching users. LoginForm is the entry point: it shows the login dialog when needed, then fills
 * the header, starts a background service-line refresh and opens "Home" through SwitchFunctionTab.
 * CheckMessageThread runs off the UI thread and marshals each notice to TipsResult with Invoke.
 * Clicking a notice opens its target page. SwitchUser logs out and runs LoginForm again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;

using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.SEO.UserForm.Common;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;


namespace Lorvarix.LinkExchange
{
    public partial class MainForm
    {
        /// <summary>
        /// Returns false only when the dialog ends without a successful login; the form is then
        /// already closing, so callers must not go on to show it.
        /// </summary>
        private bool LoginForm(bool isFirstLoad)
        {
            if (LoginInfo.CurrentUser.IsLogin == false)
            {
                Lorvarix.LinkExchange.Forms.LoginForm loginForm = new Lorvarix.LinkExchange.Forms.LoginForm();
                loginForm.IsFirstLoad = isFirstLoad;
                loginForm.ShowDialog(this);
                if (loginForm.IsLoginSuccess == false)
                {
                    // Sets IsLogined before Close, the same sequence the tray Exit item uses.
                    IsLogined = true;
                    this.Close();
                    return false;
                }
            }
            // These steps read the logged-in user's LinkDataAccess fields, so they run only after
            // login is confirmed.
            this.SetTitleText();
            this.RefreshServiceLine();
            Config.SetValue("login.succeeded", true);
            SwitchFunctionTab("Home", FunctionEnum.None, true);
            return true;
        }

        private void SetTitleText()
        {
            string str = LoginInfo.CurrentUser.UserName;
            using (Graphics graphics = this.lblTitle.CreateGraphics())
            {
                SizeF sizeF = graphics.MeasureString(str, this.lblTitle.Font);
                Size size = sizeF.ToSize();
                // When the name is too wide, prefixes are tried from full length downward in steps
                // of two. For example, a 10-character name whose 8-character prefix fits first
                // shows 6 characters plus "..". If no prefix fits, the name is left as it was.
                if (size.Width > this.lblTitle.Width)
                {
                    int count = str.Length;
                    while (count > 0)
                    {
                        string part = str.Substring(0, count);
                        sizeF = graphics.MeasureString(part, this.lblTitle.Font);
                        size = sizeF.ToSize();
                        if (size.Width < this.lblTitle.Width)
                        {
                            str = part.Substring(0, count - 2) + "..";
                            break;
                        }
                        count -= 2;
                    }
                }
            }

            // The width check above measured the name alone, without this level suffix.
            this.lblTitle.Text = string.Format("{0}({1})", str, LoginInfo.CurrentUser.VipTypeName);

            this.picLogo.Image = Properties.Resources.user_head;
            // Visibility is reset before the switch so a link hidden for an earlier user does not
            // stay hidden. User types not listed below keep whatever text was set before.
            this.lnkUser.Visible = true;
            switch ((UserTypeEnum)LoginInfo.CurrentUser.VipType)
            {
                case UserTypeEnum.Free:
                case UserTypeEnum.Vip:
                    this.lnkUser.Text = "link.open";
                    break;
                case UserTypeEnum.SiteVip:
                    this.lnkUser.Text = "link.renew";
                    break;
                case UserTypeEnum.SuperUser:
                    // A VipLevel of 10 or more hides the link; anything lower shows the upgrade
                    // text.
                    if (LoginInfo.CurrentUser.VipType >= 10)
                        this.lnkUser.Visible = false;
                    else
                        this.lnkUser.Text = "link.upgrade";
                    break;
                case UserTypeEnum.Student:
                    this.lnkUser.Visible = false;
                    break;
            }
        }

        private void CheckMessageThread()
        {
            Application.DoEvents();
            // Runs until the form is disposed. The 20-second sleep also happens while logged out,
            // so a new notice can show up to 20 seconds late.
            while (this.IsDisposed == false)
            {
                if (LoginInfo.CurrentUser.IsLogin)
                {
                    // The lock on syncRoot serialises this check with any other code that holds
                    // the same lock.
                    lock (syncRoot)
                    {
                        this.LoginTestUserResult();
                    }
                }
                Thread.Sleep(20000);
            }
        }

        private void LoginTestUserResult()
        {
            LinkMsgResponseInfo linkMsgResponseInfo = LinkMsgApi.GetNewMsg(LoginInfo.CurrentUser.UserID);
            // With no unread notice there is nothing to show or mark read.
            if (this.IsDisposed || linkMsgResponseInfo == null)
                return;
            // Invoke blocks until the popup is shown on the UI thread. SetRead then runs even if
            // TipsResult caught an error, so that notice is not returned again.
            this.Invoke(new Action<LinkMsgResponseInfo>(TipsResult), new object[] { linkMsgResponseInfo });
            LinkMsgApi.SetRead(linkMsgResponseInfo.ID);
        }

        /// <summary>
        /// 接收提醒
        /// </summary>
        private void TipsResult(LinkMsgResponseInfo linkMsgResponseInfo)
        {
            try
            {
                messageTips.Visible = true;
                messageTips.HasNew = true;
                // The popup is modeless and owned by this form, so polling and the main window
                // keep working while it is open.
                FrmInformation form = new FrmInformation(linkMsgResponseInfo.MsgContent, linkMsgResponseInfo.MsgTitle, linkMsgResponseInfo.MsgType);
                form.TipsClicked += new TipsClickedHandler(form_TipsClicked);
                form.Owner = this;
                form.Show();
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowWarning("提醒信息读取时出现问题: " + ex.Message);
            }
        }

        private void form_TipsClicked(object sender, TipsClickedEventArgs args)
        {
            messageTips.HasNew = false;
            // The clicked notice's FunctionName is used as the same kind of target name as "Home".
            SwitchFunctionTab(args.FunctionName, FunctionEnum.None, true);
            ShowMedi();
        }

        private void RefreshServiceLine()
        {
            // No completion callback is passed, so the refresh runs in the background and nothing
            // waits on it.
            new AsyncMethodInvokeHelper(new MethodInvoker(this.RefreshServiceLineThread), null, this).Start();
        }

        private void RefreshServiceLineThread()
        {
            try
            {
                LinkUserResponseInfo userInfo = LinkUserApi.GetUserInfo(LoginInfo.CurrentUser.UserName, LoginInfo.CurrentUser.Password);
                // A null user record is ignored silently. An empty ServiceLine runs ExitMethod on
                // the UI thread instead of storing a value.
                if (userInfo == null)
                    return;
                if (string.IsNullOrEmpty(userInfo.ServiceLine))
                    this.Invoke(ExitMethod);
                else
                    LoginInfo.CurrentUser.ServiceLine = userInfo.ServiceLine;
            }
            catch (Exception exp)
            {
                MessageExUtil.ShowError("刷新数据时出现异常: " + exp.Message);
            }
        }

        private void ShowMyQQ()
        {
            LogHelper.Info("MyQQ");
            new MyQQ().Show();
        }

        private void HideFunctionPanels(object sender, EventArgs e)
        {
            // Panels are hidden only when logged out; a logged-in user keeps the current view.
            if (LoginInfo.CurrentUser.IsLogin)
                return;
            foreach (Control control in pnlContent.Controls)
                control.Hide();
        }

        private void lblUserName_Click(object sender, EventArgs e)
        {
            this.tsmiMemberInfo_Click(sender, e);
        }

        private void tsmiMemberInfo_Click(object sender, EventArgs e)
        {
            // An Abort result from the member info dialog is treated as a request to switch user.
            if (new frmMemberInfo().ShowDialog(this) == DialogResult.Abort)
                this.SwitchUser(sender, e);
        }

        private void SwitchUser(object sender, EventArgs e)
        {
            this.Hide();
            LoginInfo.CurrentUser = null;
            // Passes false here, where login passes true, when returning to "Home" before the user
            // logs in again.
            SwitchFunctionTab("Home", FunctionEnum.None, false);
            // If the new login fails, LoginForm has already started closing the form, so it is not
            // shown again.
            if (this.LoginForm(true) == false)
                return;
            this.Show();
        }

        private void lblIMQQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.linktool.example/");
        }

        private void rbFunction_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;
            btn.SuspendLayout();
            if (btn.Checked == true)
            {
                // Checked buttons are 147 wide and unchecked ones 143. Only the checked button
                // loads the panel named by its Tag.
                btn.Width = 147;
                btn.ForeColor = UpperBackColor;
                btn.BackgroundImage = Properties.Resources.menu_checked;
                SelectTab((string)btn.Tag, CurrentFunctionEnum);
            }
            else
            {
                btn.Width = 143;
                btn.ForeColor = LowerBackColor;
                btn.BackgroundImage = null;
            }
            // ResumeLayout(false) skips an immediate layout pass after the size and style changes.
            btn.ResumeLayout(false);
        }

        private void cmsNotify_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by Name (show, exit); any other item is ignored.
            string name = e.ClickedItem.Name;
            if (name == mnuShow.Name)
            {
                ShowMedi();
                return;
            }
            if (name == mnuExit.Name)
            {
                IsLogined = true;
                this.Close();
            }
        }

        private void cmsHelp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;
            if (name == mnuMain1.Name)
            {
                using (frmMsgCenter msgCenter = new frmMsgCenter())
                {
                    msgCenter.ShowDialog(this);
                }
                return;
            }
            if (name == mnuMain2.Name)
            {
                // The settings window reuses Min_Close, with its Tag set to "setting" and a
                // settings title.
                Min_Close form = new Min_Close();
                form.lblCloseAction.Visible = true;
                form.Tag = "setting";
                form.Text = "设置";
                form.ShowDialog(this);
                form.Dispose();
                return;
            }
            if (name == mnuMain3.Name)
            {
                using (AboutUs about = new AboutUs())
                {
                    about.ShowDialog(this);
                }
            }
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click restores the window; other buttons are left to the tray menu.
            if (e.Button == MouseButtons.Left)
                ShowMedi();
        }
    }
}
