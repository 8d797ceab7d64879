/*
 * Sends a report about an exchange partner to the service. Init is called first: it keeps the
 * partner's user ID, site address and keyword and shows the site and keyword. Submit refuses an
 * empty reason, then posts the four values off the UI thread, re-enables the button back on the UI
 * thread, and closes only when the post succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.WebApiAction;
using WinCommon;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 举报: reports an exchange partner to the service with a reason.
    /// </summary>
    public class CustomerComplain : CCWin.CCSkinMain
    {
        private string otherUserID;
        private string otherSiteUrl;
        private string otherKeyWord;
        private Label lblSite;
        private TextBox txtReason;
        private CCWin.SkinControl.SkinButton btnSubmit;

        public CustomerComplain()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(btnSubmit);
        }

        /// <summary>The partner being reported.</summary>
        public void Init(string otherUserID, string otherSiteUrl, string otherKeyWord)
        {
            this.otherUserID = otherUserID;
            this.otherSiteUrl = otherSiteUrl;
            this.otherKeyWord = otherKeyWord;
            lblSite.Text = "举报网站：" + otherSiteUrl + "（" + otherKeyWord + "）";
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            string reason = txtReason.Text.Trim();
            if (reason.Length == 0)
            {
                MessageExUtil.ShowTips("请填写举报原因");
                return;
            }
            // The button is disabled while the post runs so a second click can't send the report
            // twice; the finishing step enables it again whatever the result.
            btnSubmit.Enabled = false;
            bool posted = false;
            // For example, user 42, site a.com, keyword seo and reason spam give
            // "42|a.com|seo|spam".
            string content = string.Format("{0}|{1}|{2}|{3}", otherUserID, otherSiteUrl, otherKeyWord, reason);
            new AsyncMethodInvokeHelper(() =>
            {
                posted = UserAdvice_AppLogPost.PostLog(LoginInfo.CurrentUser.UserName, "LinkExchange", "举报", otherSiteUrl, content, LoginInfo.CurrentUser.UserQQ);
            }, () =>
            {
                btnSubmit.Enabled = true;
                MessageExUtil.ShowTips(posted ? "举报已提交" : "举报提交失败");
                if (posted)
                {
                    Close();
                }
            }, this).BeginInvoke();
        }

        private void InitializeComponent()
        {
            lblSite = new Label { Location = new Point(20, 40), Size = new Size(360, 20) };
            txtReason = new TextBox { Location = new Point(20, 66), Size = new Size(360, 90), Multiline = true, Name = "txtReason" };
            btnSubmit = new CCWin.SkinControl.SkinButton { Location = new Point(300, 168), Size = new Size(80, 28), Text = "提交", Name = "btnSubmit" };
            btnSubmit.Click += btnSubmit_Click;
            ClientSize = new Size(400, 210);
            Controls.Add(lblSite);
            Controls.Add(txtReason);
            Controls.Add(btnSubmit);
            Name = "CustomerComplain";
            Text = "举报";
        }
    }
}
