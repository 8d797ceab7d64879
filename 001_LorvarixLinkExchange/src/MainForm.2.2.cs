/*
 * Runs the main window's sign-in flow, its user label and its background message polling.
 * CallBackLogin shows a modal LoginForm when no user is signed in and closes the window if that
 * login fails. Otherwise it refreshes the account label, hands LoadAccountBalance to FormHelper
 * and calls HbGarGrs5. LoopCheckMessage polls the server every 20 seconds while holding a lock on
 * rCef4lMiO, marshals each new message onto the UI thread for a modal popup, and marks the message
 * read only after the popup returns. The menu, tray icon and navigation handlers open dialogs,
 * switch accounts or restyle the checked button.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Setting;
using Lorvarix.LinkExchange.Api;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.SEO.UserForm.Common;
using Lorvarix.Utility.Settings;
using CCWin;
using Common;
using Common.Utility;
using CSkin;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange
{
    public partial class MainForm : CCSkinMain
    {
        /// <summary>
        /// When a user is already signed in, the dialog is skipped and only the refresh steps run.
        /// When the dialog ends without IsLoginSuccess, the method returns false after closing the
        /// form. isClickedExit is passed to the dialog unchanged.
        /// </summary>
        bool CallBackLogin(bool isClickedExit)
        {
            if (!UserData.Instance.IsLogin)
            {
                LoginForm loginForm = new LoginForm();
                loginForm.IsClickedExit = isClickedExit;
                loginForm.ShowDialog(this);
                if (!loginForm.IsLoginSuccess)
                {
                    // The flag is set before Close() is called, so it is already true while the
                    // form closes.
                    MRsz31cbo = true;
                    this.Close();
                    return false;
                }
            }
            RefreshUserInfo();
            GetAccountBalanceInfo();
            HbGarGrs5(Variable.Tag_Exit, FunctionEnum.None, true);
            return true;
        }

        /// <summary>
        /// 显示用户信息
        /// </summary>
        void RefreshUserInfo()
        {
            string userName = UserData.Instance.UserAccount;
            // The text is measured with the label's own Graphics and Font, so the width check
            // matches what the label draws.
            using (Graphics graphics = D4ccHQwFwB.CreateGraphics())
            {
                Size size = graphics.MeasureString(userName, D4ccHQwFwB.Font).ToSize();
                if (size.Width > D4ccHQwFwB.Width)
                {
                    int length = userName.Length;
                    // Shortens two characters at a time until the text fits, then drops two more,
                    // so room is left for the appended suffix. At two characters or fewer the loop
                    // stops and keeps at least one character.
                    while (length > 0)
                    {
                        string part = userName.Substring(0, length);
                        size = graphics.MeasureString(part, D4ccHQwFwB.Font).ToSize();
                        if (size.Width < D4ccHQwFwB.Width || length <= 2)
                        {
                            // Example: for a 10-character name where only 6 characters fit, the
                            // loop tries lengths 10, 8 and 6, then keeps the first 4 characters.
                            // For a 9-character name that never fits, it tries 9, 7, 5, 3 and 1;
                            // at length 1, Math.Max(-1, 1) keeps 1 character.
                            userName = string.Concat(part.Substring(0, Math.Max(length - 2, 1)), "");
                            break;
                        }
                        length -= 2;
                    }
                }
            }

            // This reads the cached UserData.Instance.Credit. The balance fetch started later in
            // CallBackLogin writes Credit but does not call this method again.
            D4ccHQwFwB.Text = string.Format("", userName, UserData.Instance.Credit);
            atuct7BcZM.Image = Properties.Resources.UserHead;
            // The button is re-enabled on every refresh, so an earlier Trial or SuperUser state
            // that disabled it does not carry over. UserType values with no case leave it enabled
            // with its previous text.
            qKvcA96Z44.Enabled = true;

            switch (UserData.Instance.UserType)
            {
                case UserTypeEnum.Guest:
                case UserTypeEnum.Normal:
                    qKvcA96Z44.Text = "";
                    break;
                case UserTypeEnum.Vip:
                    qKvcA96Z44.Text = "";
                    break;
                case UserTypeEnum.Trial:
                    // Trial users at Level 10 or above get a disabled button, and its text is left
                    // unchanged.
                    if (UserData.Instance.Level >= 10)
                    {
                        qKvcA96Z44.Enabled = false;
                    }
                    else
                    {
                        qKvcA96Z44.Text = "";
                    }
                    break;
                case UserTypeEnum.SuperUser:
                    qKvcA96Z44.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// 循环读取消息通知
        /// </summary>
        void LoopCheckMessage()
        {
            // The interval is in milliseconds, so the loop waits 20 seconds between checks.
            int interval = 20000;
            // IsDisposed is checked once per pass, so the loop can keep running for up to one
            // sleep after the form is disposed.
            while (!this.IsDisposed)
            {
                if (UserData.Instance.IsLogin)
                {
                    // The lock is held for the whole check, including the modal popup, so other
                    // code locking the same object waits until the popup closes.
                    lock (rCef4lMiO)
                    {
                        CheckMessage();
                    }
                }
                // The loop also sleeps when no user is signed in, and then tries again.
                Thread.Sleep(interval);
            }
        }

        void CheckMessage()
        {
            LinkMsgResponseInfo info = ApiRequest.GetMsgInfo(UserData.Instance.UserAccount);
            // The server call can finish after the form is closed; returning here avoids calling
            // Invoke on a disposed form.
            if (this.IsDisposed)
            {
                return;
            }
            if (info == null || string.IsNullOrEmpty(info.MsgId))
            {
                return;
            }
            try
            {
                // Invoke blocks until LoadDataTips returns, which is after the popup closes.
                // Because LoadDataTips rethrows its errors, a failed popup ends in the catch below
                // and SetMsgRead is skipped.
                this.Invoke(new Action<LinkMsgResponseInfo>(LoadDataTips), new object[] { info });
            }
            catch (Exception)
            {
                // Left unread so a later check shows it again.
                return;
            }
            ApiRequest.SetMsgRead(info.Id);
        }

        void LoadDataTips(LinkMsgResponseInfo info)
        {
            try
            {
                // DbycUNrE5k is made visible while the popup is open; it is hidden again only by
                // frm_ClickHandler.
                DbycUNrE5k.Visible = true;
                FrmInformation frm = new FrmInformation(info.Content, info.Title, info.MsgType);
                frm.ClickedHandler += new TipsClickedHandler(frm_ClickHandler);
                frm.Owner = this;
                frm.ShowDialog(); 
                // The dialog is disposed explicitly because a form shown with ShowDialog is not
                // disposed when it closes.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Log(string.Concat("加载消息通知出错:", ex.ToSaveLogString()));
                throw;
            }
        }

        void frm_ClickHandler(object sender, TipsClickedEventArgs e)
        {
            DbycUNrE5k.Visible = false;
            // e.Result must be a string, or the cast throws. It takes the same argument position
            // that Variable.Tag_Exit uses in CallBackLogin.
            HbGarGrs5((string)e.Result, FunctionEnum.None, true);
            J66F32xge();
        }

        void GetAccountBalanceInfo()
        {
            FormHelper.Instance().ThreadBeginInvoke(new AsyncMethodInvokeHelper(new MethodInvoker(LoadAccountBalance), null, this));
        }

        /// <summary>
        /// 读取帐户余额信息
        /// </summary>
        void LoadAccountBalance()
        {
            try
            {
                LinkUserResponseInfo user = ApiRequest.GetUserInfo(UserData.Instance.UserAccount, UserData.Instance.Password);
                if (user != null)
                {
                    // An empty Credit queues CTUccWoMOj on the UI thread through BeginInvoke,
                    // which does not wait for it to run. A non-empty Credit overwrites the cached
                    // value, and a null user changes nothing.
                    if (string.IsNullOrEmpty(user.Credit))
                    {
                        this.BeginInvoke(CTUccWoMOj);
                    }
                    else
                    {
                        UserData.Instance.Credit = user.Credit;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the cached credit keeps its old value.
                Logger.Log(string.Concat("刷新请求信息出错:", ex.ToSaveLogString()));
            }
        }

        void ShowContact()
        {
            Process.Start(Config_Common.PcProgram);
            new MyQQ().Show();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            if (UserData.Instance.IsLogin)
            {
                return;
            }
            // At load, when no user is signed in, every child of a2GcY2i2Uy is hidden.
            foreach (Control control in a2GcY2i2Uy.Controls)
            {
                control.Hide();
            }
        }

        private void MemberInfoItem_Click(object sender, EventArgs e)
        {
            ShowMemberInfo(sender, e);
        }

        private void ShowMemberInfo(object sender, EventArgs e)
        {
            // Only an Abort result from the member dialog switches the account; any other result
            // does nothing.
            if (new frmMemberInfo().ShowDialog(this) == DialogResult.Abort)
            {
                SwitchAccount(sender, e);
            }
        }

        private void SwitchAccount(object sender, EventArgs e)
        {
            this.Hide();
            Caches.SetCache.RemoveUser();
            HbGarGrs5(Variable.Tag_Exit, FunctionEnum.None, false);
            // CallBackLogin(true) returns false only after it has closed the form, so in that case
            // the hidden form is not shown again.
            if (!CallBackLogin(true))
            {
                return;
            }
            this.Show();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HighLightTip(Variable.Tag_Msg);
        }

        private void NavButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtnNav = sender as RadioButton;
            // SuspendLayout batches the width, colour and image changes. ResumeLayout(false) ends
            // the batch without forcing an immediate layout pass.
            rbtnNav.SuspendLayout();
            if (rbtnNav.Checked)
            {
                rbtnNav.Width = 147;
                rbtnNav.BackColor = x2iX141KX;
                rbtnNav.Image = Properties.Resources.NavChecked;
                // The button's Tag must be a string. It is passed on only when the button becomes
                // checked, so unchecking just restores the narrower 143 width and the other
                // colour.
                kVDZpIA9c((string)rbtnNav.Tag, vtMcnbhj6p);
            }
            else
            {
                rbtnNav.Width = 143;
                rbtnNav.BackColor = i1xWkiaUH;
                rbtnNav.Image = null;
            }
            rbtnNav.ResumeLayout(false);
        }

        private void NotifyMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string itemName = e.ClickedItem.Name;
            if (itemName == "")
            {
                J66F32xge();
                return;
            }
            if (itemName == "")
            {
                MRsz31cbo = true;
                this.Close();
            }
        }

        private void MainMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string itemName = e.ClickedItem.Name;
            if (itemName == "")
            {
                using (frmMsgCenter frmMsg = new frmMsgCenter())
                {
                    frmMsg.ShowDialog(this);
                }
            }
            else if (itemName == "")
            {
                // The Min_Close dialog is disposed after ShowDialog returns, because modal forms
                // are not disposed when they close.
                Min_Close frmClose = new Min_Close();
                frmClose.HKclose.Enabled = true;
                frmClose.Tips = "正在执行指令，请稍后...";
                frmClose.Text = "";
                frmClose.ShowDialog(this);
                frmClose.Dispose();
            }
            else if (itemName == "")
            {
                using (AboutUs frmAbout = new AboutUs())
                {
                    frmAbout.ShowDialog(this);
                }
            }
        }

        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks call J66F32xge; other mouse buttons do nothing here.
            if (e.Button == MouseButtons.Left)
            {
                J66F32xge();
            }
        }
    }
}
