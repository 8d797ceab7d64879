/*
 * Lets the owner prove a site is theirs. On load it asks the site service for a code for the
 * current user and SiteUrl, then shows it inside a meta tag, or shows the service's error if no
 * code came back. Verify asks the service to check the site: on success it sets SiteAuthSuccess
 * and closes with OK, otherwise it shows the reason and stays open. SiteInit sets the address
 * before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 网站验证: written from its callers (no layout or logic of it came with the program). It
    /// shows the meta tag that proves ownership; once the owner has put it on the site's home page,
    /// 验证 has the service look for it. Success sets SiteAuthSuccess and closes with OK.
    /// </summary>
    public partial class MySiteAuth
    {
        private readonly Label lblSite = new Label();
        private readonly TextBox txtMetaTag = new TextBox();
        private readonly SkinButton btnVerify = new SkinButton();
        private readonly SkinButton btnCancel = new SkinButton();

        public MySiteAuth()
        {
            Text = "网站验证";
            ClientSize = new Size(460, 150);
            StartPosition = FormStartPosition.CenterParent;
            lblSite.SetBounds(12, 34, 436, 20);
            txtMetaTag.SetBounds(12, 58, 436, 22);
            txtMetaTag.ReadOnly = true;
            btnVerify.SetBounds(270, 100, 80, 28);
            btnVerify.Text = "验证";
            btnVerify.Click += btnVerify_Click;
            btnCancel.SetBounds(360, 100, 80, 28);
            btnCancel.Text = "取消";
            // Cancel closes the dialog with DialogResult.Cancel and leaves SiteAuthSuccess false.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblSite, txtMetaTag, btnVerify, btnCancel });
            CancelButton = btnCancel;
            Load += MySiteAuth_Load;
        }

        public string SiteId { get; set; }

        public bool SiteAuthSuccess { get; private set; }

        public void SiteInit(string siteUrl)
        {
            SiteUrl = siteUrl;
        }

        private MySiteRequestInfo Request()
        {
            return new MySiteRequestInfo { UserID = LoginInfo.CurrentUser.UserID, SiteUrl = SiteUrl };
        }

        private void MySiteAuth_Load(object sender, EventArgs e)
        {
            lblSite.Text = "请把下面的代码放到 " + SiteName + "（" + SiteUrl + "）首页的 <head> 中：";
            string errMsg = "";
            string code = LinkSiteApi.SiteAuthCode(Request(), ref errMsg);
            txtMetaTag.Text = string.IsNullOrEmpty(code) ? errMsg : "<meta name=\"lorvarix-site-verification\" content=\"" + code + "\" />";
            // Without a code there is nothing to put on the page, so verifying stays off, and the
            // text box holds the error instead of a tag.
            btnVerify.Enabled = !string.IsNullOrEmpty(code);
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            // The service call runs on the UI thread, so the form does not respond until it
            // returns.
            SiteAuthSuccess = LinkSiteApi.SiteAuth(Request(), ref errMsg);
            if (!SiteAuthSuccess)
            {
                MessageExUtil.ShowTips(string.IsNullOrEmpty(errMsg) ? "网站验证失败" : errMsg);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
