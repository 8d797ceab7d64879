/*
 * Runs the main window's login-dependent behaviour: logging in, showing the account header,
 * polling for notices, refreshing session data, and handling the menus, the tray icon and
 * switching users. LoginForm is the entry point: it shows the login dialog when needed, then fills
 * the header, starts a background service-line refresh and opens "Home" through HscIN6WVK.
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
using WinCommon.FormHelper;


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
            if (LinkDataAccess.Default.IsLogin == false)
            {
                Lorvarix.LinkExchange.Forms.LoginForm loginForm = new Lorvarix.LinkExchange.Forms.LoginForm();
                loginForm.IsFirstLoad = isFirstLoad;
                loginForm.ShowDialog(this);
                if (loginForm.IsLoginSuccess == false)
                {
                    // Sets FiKz2Q8A4 before Close, the same sequence the tray Exit item uses.
                    FiKz2Q8A4 = true;
                    this.Close();
                    return false;
                }
            }
            // These steps read the logged-in user's LinkDataAccess fields, so they run only after
            // login is confirmed.
            this.SetTitleText();
            this.RefreshServiceLine();
            Config.SetValue("login.succeeded", true);
            HscIN6WVK("Home", FunctionEnum.None, true);
            return true;
        }

        private void SetTitleText()
        {
            string str = LinkDataAccess.Default.UserName;
            using (Graphics graphics = this.ya2dGRlr6c.CreateGraphics())
            {
                SizeF sizeF = graphics.MeasureString(str, this.ya2dGRlr6c.Font);
                Size size = sizeF.ToSize();
                // When the name is too wide, prefixes are tried from full length downward in steps
                // of two. For example, a 10-character name whose 8-character prefix fits first
                // shows 6 characters plus "..". If no prefix fits, the name is left as it was.
                if (size.Width > this.ya2dGRlr6c.Width)
                {
                    int count = str.Length;
                    while (count > 0)
                    {
                        string part = str.Substring(0, count);
                        sizeF = graphics.MeasureString(part, this.ya2dGRlr6c.Font);
                        size = sizeF.ToSize();
                        if (size.Width < this.ya2dGRlr6c.Width)
                        {
                            str = part.Substring(0, count - 2) + "..";
                            break;
                        }
                        count -= 2;
                    }
                }
            }

            // The width check above measured the name alone, without this level suffix.
            this.ya2dGRlr6c.Text = string.Format("{0}({1})", str, LinkDataAccess.Default.Level);

            this.L2bdBObZie.Image = Properties.Resources.user_head;
            // Visibility is reset before the switch so a link hidden for an earlier user does not
            // stay hidden. User types not listed below keep whatever text was set before.
            this.cXWdNEgsVr.Visible = true;
            switch (LinkDataAccess.Default.UserType)
            {
                case UserTypeEnum.Normal:
                case UserTypeEnum.Vip:
                    this.cXWdNEgsVr.Text = "link.open";
                    break;
                case UserTypeEnum.加盟商:
                    this.cXWdNEgsVr.Text = "link.renew";
                    break;
                case UserTypeEnum.服务商:
                    // A VipLevel of 10 or more hides the link; anything lower shows the upgrade
                    // text.
                    if (LinkDataAccess.Default.VipLevel >= 10)
                        this.cXWdNEgsVr.Visible = false;
                    else
                        this.cXWdNEgsVr.Text = "link.upgrade";
                    break;
                case UserTypeEnum.子账号:
                    this.cXWdNEgsVr.Visible = false;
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
                if (LinkDataAccess.Default.IsLogin)
                {
                    // The lock on ndH7VPG4L serialises this check with any other code that holds
                    // the same lock.
                    lock (ndH7VPG4L)
                    {
                        this.LoginTestUserResult();
                    }
                }
                Thread.Sleep(20000);
            }
        }

        private void LoginTestUserResult()
        {
            LinkMsgResponseInfo linkMsgResponseInfo = LinkMsgHelper.GetNewMsg(LinkDataAccess.Default.UserName);
            // Replies that are null or have an empty Code are skipped and not marked read, so they
            // are requested again on the next poll.
            if (this.IsDisposed || linkMsgResponseInfo == null || string.IsNullOrEmpty(linkMsgResponseInfo.Code))
                return;
            // Invoke blocks until the popup is shown on the UI thread. SetRead then runs even if
            // TipsResult caught an error, so that notice is not returned again.
            this.Invoke(new Action<LinkMsgResponseInfo>(TipsResult), new object[] { linkMsgResponseInfo });
            LinkMsgHelper.SetRead(linkMsgResponseInfo.Id);
        }

        /// <summary>
        /// 接收提醒
        /// </summary>
        private void TipsResult(LinkMsgResponseInfo linkMsgResponseInfo)
        {
            try
            {
                jnpdJbcHYb.HasMessage = true;
                // The popup is modeless and owned by this form, so polling and the main window
                // keep working while it is open.
                FrmInformation form = new FrmInformation(linkMsgResponseInfo.Title, linkMsgResponseInfo.Content, (int)linkMsgResponseInfo.Type);
                form.TipsClicked += new TipsClickedHandler(form_TipsClicked);
                form.Owner = this;
                form.Show();
            }
            catch (Exception ex)
            {
                MsgBox.Warning("提醒信息读取时出现问题: " + ex.Message);
            }
        }

        private void form_TipsClicked(object sender, TipsClickedEventArgs args)
        {
            jnpdJbcHYb.HasMessage = false;
            // The clicked notice's Data is cast to a string and used as the same kind of target
            // name as "Home".
            HscIN6WVK((string)args.Data, FunctionEnum.None, true);
            mIJnn8WJK();
        }

        private void RefreshServiceLine()
        {
            // No completion callback is passed, so the refresh runs in the background and nothing
            // waits on it.
            new AsyncMethodInvokeHelper(new MethodInvoker(this.RefreshServiceLineThread), (MethodInvoker)null, (Control)this).Start();
        }

        private void RefreshServiceLineThread()
        {
            try
            {
                LinkUserResponseInfo userInfo = LinkUserHelper.GetUserInfo(LinkDataAccess.Default.UserName, LinkDataAccess.Default.Password);
                // A null user record is ignored silently. An empty ServiceLine runs G4ZddRRNhx on
                // the UI thread instead of storing a value.
                if (userInfo == null)
                    return;
                if (string.IsNullOrEmpty(userInfo.ServiceLine))
                    this.Invoke(G4ZddRRNhx);
                else
                    LinkDataAccess.Default.ServiceLine = userInfo.ServiceLine;
            }
            catch (Exception exp)
            {
                MsgBox.Error("刷新数据时出现异常: " + exp.Message);
            }
        }

        private void ShowMyQQ()
        {
            LogHelper.WriteLog("MyQQ");
            new MyQQ().Show();
        }

        private void HideFunctionPanels(object sender, EventArgs e)
        {
            // Panels are hidden only when logged out; a logged-in user keeps the current view.
            if (LinkDataAccess.Default.IsLogin)
                return;
            foreach (Control control in Wbgd4WoVFF.Controls)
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
            LinkDataAccess.Logout();
            // Passes false here, where login passes true, when returning to "Home" before the user
            // logs in again.
            HscIN6WVK("Home", FunctionEnum.None, false);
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
                btn.ForeColor = WdFrF3rgC;
                btn.BackgroundImage = Properties.Resources.menu_checked;
                GEq6afmyA((string)btn.Tag, qiidwxmHEq);
            }
            else
            {
                btn.Width = 143;
                btn.ForeColor = QemhUikDd;
                btn.BackgroundImage = null;
            }
            // ResumeLayout(false) skips an immediate layout pass after the size and style changes.
            btn.ResumeLayout(false);
        }

        private void cmsNotify_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by Name; any other item is ignored.
            string name = e.ClickedItem.Name;
            if (name == "tsmiShow")
            {
                mIJnn8WJK();
                return;
            }
            if (name == "tsmiExit")
            {
                FiKz2Q8A4 = true;
                this.Close();
            }
        }

        private void cmsHelp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;
            if (name == "tsmiMsgCenter")
            {
                new frmMsgCenter().ShowDialog(this);
                return;
            }
            if (name == "tsmiSetting")
            {
                // The settings window reuses Min_Close, with its Tag set to "setting" and a
                // settings title.
                Min_Close form = new Min_Close();
                form.jp2AiInMsI.Visible = true;
                form.Tag = "setting";
                form.Text = "设置";
                form.ShowDialog(this);
                return;
            }
            if (name == "tsmiAbout")
                new AboutUs().ShowDialog(this);
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click restores the window; other buttons are left to the tray menu.
            if (e.Button == MouseButtons.Left)
                mIJnn8WJK();
        }
    }
}
