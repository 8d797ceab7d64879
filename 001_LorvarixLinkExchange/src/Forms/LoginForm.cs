/*
 * Signs a user in. The button hands the trimmed name and the password to the user service off the
 * UI thread. Back on the UI thread it either warns with the service's message, or fills
 * LoginInfo.CurrentUser from the response, sets IsLoginSuccess and closes the dialog with OK.
 * Enter presses the login button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 登录: signs the user in with the service (user name and password) and keeps the user as
    /// LoginInfo.CurrentUser. IsLoginSuccess tells the main window whether to go on.
    /// </summary>
    public class LoginForm : CCWin.CCSkinMain
    {
        /// <summary>Set by the main window for the sign-in at start (not a switch of user).</summary>
        public bool IsFirstLoad { get; set; }

        public bool IsLoginSuccess { get; private set; }

        private TextBox textBoxUserName;
        private TextBox textBoxPassword;
        private Button buttonLogin;

        public LoginForm()
        {
            textBoxUserName = new TextBox { Location = new Point(90, 45), Size = new Size(170, 21) };
            textBoxPassword = new TextBox { Location = new Point(90, 80), Size = new Size(170, 21), UseSystemPasswordChar = true };
            buttonLogin = new Button { Text = "登录", Location = new Point(90, 118), Size = new Size(170, 28) };
            buttonLogin.Click += buttonLogin_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "用户名：", Location = new Point(20, 48), AutoSize = true },
                new Label { Text = "密码：", Location = new Point(20, 83), AutoSize = true },
                textBoxUserName, textBoxPassword, buttonLogin
            });
            ClientSize = new Size(290, 170);
            Text = "登录";
            AcceptButton = buttonLogin;
            FormStyleHelper.SetFormStyle(this);
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            string userName = textBoxUserName.Text.Trim();
            // The password is not trimmed, so spaces count as part of it, and it is kept in
            // CurrentUser as typed.
            string password = textBoxPassword.Text;
            string errMsg = "";
            LinkUserResponseInfo user = null;
            // The button stays disabled during the request so a second click can't start another
            // sign-in.
            buttonLogin.Enabled = false;
            new AsyncMethodInvokeHelper(() =>
            {
                user = LinkUserApi.GetUserInfo(userName, password, ref errMsg);
            }, () =>
            {
                buttonLogin.Enabled = true;
                // A null user means failure; errMsg, filled by the service call through ref, gives
                // the reason, and 登录失败 is shown when it stayed empty.
                if (user == null)
                {
                    MessageExUtil.ShowWarning(string.IsNullOrEmpty(errMsg) ? "登录失败" : errMsg);
                    return;
                }
                // LastVipType starts equal to VipType, and a null QQ or email is stored as an
                // empty string.
                LoginInfo.CurrentUser = new LoginInfo
                {
                    UserID = user.UserID,
                    UserName = user.UserName,
                    UserQQ = user.UserQQ ?? "",
                    Email = user.Email ?? "",
                    VipType = user.VipType,
                    LastVipType = user.VipType,
                    Vip_expire_date = user.Vip_expire_date,
                    IsLogin = true,
                    LoginTime = DateTime.Now,
                    Password = password,
                    ServiceLine = user.ServiceLine
                };
                IsLoginSuccess = true;
                // Setting DialogResult on a modal form closes it, so ShowDialog returns OK to the
                // caller.
                DialogResult = DialogResult.OK;
            }, this).BeginInvoke();
        }
    }
}
