/*
 * Builds the apply-for-exchange dialog: the other site's address arrives through TransferData, is
 * reduced to a bare domain by getSiteUrl and shown in txbSiteUrl, while the user's own sites, from
 * the cache or from the MySite API in OnLoadCompelete, fill cbSiteUrls through RefreshSiteUrls.
 * The combo box's positions mirror the cached site list, so cbSiteUrls_SelectedIndexChanged maps
 * the selected index back to a site. btnAdd_Click and the Enter-key handlers check the inputs in a
 * fixed order before setting DialogResult to OK. reqSite_LinkClicked refills the fields and reruns
 * OnLoad so the dialog can stay open after the user is sent off to register a site.
 */
using Lorvarix.Data.Caches;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class frmApplyForExchange : CCWin.CCSkinMain
    {
        /// <summary>
        /// Background painting is handed to SkinHelper.SetSkin in place of the base implementation,
        /// so the skin is reapplied on every background paint.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            Lorvarix.LinkExchange.Common.SkinHelper.SetSkin(this);
        }

        public frmApplyForExchange()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// 将网址剥离出域名（排除自己管理的站点）
        /// </summary>
        private string getSiteUrl(string url)
        {
            if(string.IsNullOrEmpty(url))
                return url;

            // A bare domain is compared against the user's cached sites by exact string equality;
            // a match yields an empty string, which btnAdd_Click then rejects as an invalid other
            // site.
            if(DomainHelper.IsJustDomainExCludePath(url))
            {
                // 通过域名判断是否是自己的站点            
                List<LinkApplySite_MySiteUrl> mySites = CacheSites.GetWebsitesByUserID(LoginInfo.CurrentUser.UserID);
                if (mySites.Count > 0)
                {
                    foreach (LinkApplySite_MySiteUrl mySite in mySites)
                    {
                        if (mySite.SiteUrl == url)
                        {
                            return string.Empty;
                        }
                    }
                }
               
                return url;                
            }
            else
            {
                // For a non-domain string, the text after the first "/host/" is taken (6 is the
                // length of that marker) and checked again by recursion; an empty remainder yields
                // empty, and text with no marker comes back unchanged.
                int hostIdx = url.IndexOf("/host/");
                if (hostIdx >= 0)
                {
                    string tmpStr = url.Substring(hostIdx + 6);
                    if (string.IsNullOrEmpty(tmpStr))
                    {
                        return string.Empty;
                    }

                    return getSiteUrl(tmpStr);
                }
                else
                {
                    return url;
                }
            }
        }

        /// <summary>
        /// 刷新域名记录
        /// </summary>
        private void RefreshSiteUrls(List<LinkApplySite_MySiteUrl> siteUrls)
        {
            // Items are rebuilt in the same order as siteUrls, so an item's index equals its
            // position in the list; cbSiteUrls_SelectedIndexChanged depends on this. A null list
            // leaves the box empty.
            cbSiteUrls.Items.Clear();

            if (siteUrls != null)
            {
                string suggestSite = LoginInfo.CurrentUser.SuggestApplySite;
                int siteSelectIndex = 0;
                LinkApplySite_MySiteUrl tmpsite;
                string selSiteUrl = string.Empty;
                for (int i = 0; i < siteUrls.Count; i++)
                {
                    tmpsite = siteUrls[i];
                    // Display text is cut to 25 characters plus "...", so a 30-character name
                    // shows as 28 characters; sites without SuperApply also get a padded "(普通)"
                    // suffix.
                    if (tmpsite.ShowText.Length > 25)
                    {
                        selSiteUrl = tmpsite.ShowText.Substring(0, 25) + "...";
                    }
                    else
                    {
                        selSiteUrl = tmpsite.ShowText;
                    }

                    selSiteUrl = selSiteUrl + (tmpsite.SuperApply ? string.Empty : "                (普通)");
                    cbSiteUrls.Items.Add(selSiteUrl);

                    // If several sites match the suggested site, the last one wins; with no match
                    // the first item is selected.
                    if (tmpsite.SiteUrl == suggestSite)
                    {
                        siteSelectIndex = i;
                    }
                }

                if (cbSiteUrls.Items.Count > 0)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which copies the chosen
                    // site's URL into the form.
                    cbSiteUrls.SelectedIndex = siteSelectIndex;
                }
            }
        }

        #region 事件

        /// <summary>
        /// 初始化时加载当前登录用户申请过的站点列表
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string url = null;
            // TransferData may be either a URL string or a request object, in which case its
            // OtherSiteUrl is used; with neither, url stays null and getSiteUrl returns it as is.
            if (!string.IsNullOrEmpty(TransferData as string))
            {
                url = TransferData as string;
            }
            else
            {
                Data.Model.LinkExchange.ApiRequest.LinkApplyExchangeRequestInfo apply = TransferData as Data.Model.LinkExchange.ApiRequest.LinkApplyExchangeRequestInfo;
                if (apply != null)
                {
                    url = apply.OtherSiteUrl;
                }
            }

            txbSiteUrl.Text = getSiteUrl(url);

            List<LinkApplySite_MySiteUrl> mySites = CacheSites.GetWebsitesByUserID(LoginInfo.CurrentUser.UserID);
            RefreshSiteUrls(mySites);

            linkLabel2.VisitedLinkColor = linkLabel2.LinkColor = Color.DodgerBlue;

            // base.OnLoad raises the Load event, so Load handlers see the fields already filled
            // in.
            base.OnLoad(e);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {

            // 检查网址格式是否正确
            if (string.IsNullOrEmpty(txbSiteUrl.Text) || !DomainHelper.IsJustDomainExCludePath(txbSiteUrl.Text))
            {
                this.ShowTips("对方网站不合法，请点击“重新填写”按钮后重试……");
                return;
            }


            if (string.IsNullOrEmpty(tbUrl.Text))
            {
                MessageExUtil.ShowTips("网址不能为空！");
                return;
            }

            // 为了避免和之前重复申请
            if (txaSiteUrl.Text.Trim() + txbKeyWords.Text.Trim() == tbUrl.Text.Trim())
            {
                DialogResult diaR = MessageExUtil.ConfirmYesNoOrIgnore("你已经申请过该网站且正在处理中，请明天再来申请吧");

                // Cancel closes with OK, Ignore leaves everything as it is, and any other answer
                // rewrites tbUrl as site, "/", then keywords.
                if (System.Windows.Forms.DialogResult.Cancel == diaR)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else if (System.Windows.Forms.DialogResult.Ignore == diaR)
                {
                    return;
                }
                else
                {
                    // 重试
                    tbUrl.Text = txaSiteUrl.Text.Trim() + "/" + txbKeyWords.Text.Trim();
                }
                return;
            }

            if (cbSiteUrls.SelectedIndex < 0)
            {
                DialogResult diaR = MessageExUtil.ConfirmYesNoOrIgnore("你还没有可申请的站点。如果前往申请准入站点？");

                if (System.Windows.Forms.DialogResult.Cancel == diaR)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else if (System.Windows.Forms.DialogResult.Ignore == diaR)
                {
                    return;
                }
                else
                {
                    // 前往申请站点
                    reqSite_LinkClicked(null, null);
                }
                return;
            }

            this.DialogResult = DialogResult.OK;
            HideLoading(false, null);
        }

        private void cbSiteUrls_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cache is read again on each change; the bounds test skips an index that lies
            // past the end of the cached list.
            List<LinkApplySite_MySiteUrl> mySites = CacheSites.GetWebsitesByUserID(LoginInfo.CurrentUser.UserID);
            
            if (cbSiteUrls.SelectedIndex >= 0
                && mySites.Count > cbSiteUrls.SelectedIndex)
            {                
                LinkApplySite_MySiteUrl selSite = mySites[cbSiteUrls.SelectedIndex];
                txaSiteUrl.Text = selSite.SiteUrl;
            }
        }

        /// <summary>
        /// 更改后判断是否是域名，转小写并去掉前后空格
        /// </summary>
        private void siteUrl_TextChanged(object sender, EventArgs e)
        {
            if (DomainHelper.IsJustDomainExCludePath(txbSiteUrl.Text)) {
                // Only text that already passes the domain test is lowered and trimmed, so the
                // assignment raises TextChanged a second time with an unchanged value and goes no
                // further.
                txbSiteUrl.Text = txbSiteUrl.Text.ToLower().Trim();
            }
        }
        #endregion

        #region 回车键快捷键支持

        private void tbUrl_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in either text box submits through btnAdd_Click with null arguments, bypassing
            // the button itself.
            if (e.KeyCode == Keys.Enter)
            {
                btnAdd_Click(null, null);
            }
        }

        private void txaSiteUrl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnAdd_Click(null, null);
            }
        }
        #endregion

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult diaR = MessageExUtil.ConfirmYesNoOrIgnore("打开样例平台的网站快照，检查你的网站网站是否被搜索引擎正确收录吗（打开网站快照在于检查网站被收录情况，打开网站/现象，在于检查你申请的页面是否可以访问了。）");
            // Only a Cancel answer opens the snapshot page, which is built from the selected
            // site's URL rather than the combo box's displayed text.
            if (System.Windows.Forms.DialogResult.Cancel == diaR)
            {
                // 打开网站快照
                int selIdx = cbSiteUrls.SelectedIndex;
                List<LinkApplySite_MySiteUrl> mySites = CacheSites.GetWebsitesByUserID(LoginInfo.CurrentUser.UserID);
                string snapSite = (selIdx >= 0 && mySites.Count > selIdx) ? mySites[selIdx].SiteUrl : cbSiteUrls.Text;
                CommonMenuItemMethod.OpenSite(string.Format("http://snapshot.example/{0}/", snapSite));
            }
        }

        /// <summary>
        /// 当输入合法的域名时自动填充准入站点所需的网站地址用于直接跳转
        /// </summary>
        void autoFillSiteUrl()
        {
            if (DomainHelper.IsJustDomainExCludePath(txbSiteUrl.Text))
            {
                // The site URL is trimmed only when it is non-empty; the anonymous object passes
                // the user ID and that URL to load.
                load(new { UserID = LoginInfo.CurrentUser.UserID, SiteUrl = (string.IsNullOrEmpty(txbSiteUrl.Text) ? txbSiteUrl.Text : txbSiteUrl.Text.Trim()) });
            }
            else
            {
                this.ShowTips("你可能输入的不是一个域名,请检查确认");
            }
        }

        /// <summary>
        /// 没有准入站点跳转到申请链接
        /// </summary>
        private void reqSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The field is taken from txbSiteUrl when it holds a valid domain, otherwise from the
            // current tab's URL; it is set both before and after autoFillSiteUrl so that a change
            // made during the autofill is overwritten.
            txaSiteUrl.Text = DomainHelper.IsJustDomainExCludePath(txbSiteUrl.Text) ? txbSiteUrl.Text : CommonMenuItemMethod.CurrentTabUrl();
            // OnLoad(null) reruns the whole load path: TransferData is re-parsed, the combo box is
            // rebuilt from the cache and the Load event fires again.
            OnLoad(null);

            // 实现自动填充
            autoFillSiteUrl();

            // DialogResult None keeps the dialog open after the jump, so the user can come back
            // and submit again.
            this.DialogResult = DialogResult.None;
            txaSiteUrl.Text = DomainHelper.IsJustDomainExCludePath(txbSiteUrl.Text) ? txbSiteUrl.Text : CommonMenuItemMethod.CurrentTabUrl();

            txaSiteUrl.Text = string.IsNullOrEmpty(txaSiteUrl.Text) ? txaSiteUrl.Text : txaSiteUrl.Text.Trim();

            this.ShowTips("已跳转到申请站点，万事俱备后你可以回来重试申请交换");
            OnLoad(null);
        }

        /// <summary>
        /// 加载当前用户已准入站点域名列表
        /// </summary>
        /// <param name="data">调用附加参数列表</param>
        public void OnLoadCompelete(params object[] data)
        {
            // Nothing happens without arguments or when the combo box already has items, so this
            // only fills an empty list.
            if (data == null || data.Length == 0 || cbSiteUrls.Items.Count > 0)
            {
                return;
            }

            MySiteRequestInfo req = new MySiteRequestInfo();
            req.UserID = LoginInfo.CurrentUser.UserID;

            bool suc = false;
            List<LinkApplySite_MySiteUrl> mySites = WebApiHelper.LinkExchangePost<MySiteRequestInfo, List<LinkApplySite_MySiteUrl>>(req, Program.ApiUri + "/LinkExchange/MySite", out suc);
            if (suc)
            {
                RefreshSiteUrls(mySites);

                // A third argument of true means a tip pointing at the combo box is shown once a
                // site has been loaded.
                if (data.GetType().IsArray && data.Length >= 3 && data[2] is bool && (bool)data[2])
                {
                    if (cbSiteUrls.Items.Count > 0)
                    {
                        this.ShowTips("已自动帮你选中已经申请过该站点的域名", cbSiteUrls);
                    }
                }
            }
        }

        /// <summary>
        /// 网络异常无法连接时显示提示链接
        /// </summary>
        public void OnNetException(Exception e)
        {
            // The hint link is placed one pixel right of applyType's X position, keeping its own
            // Y, then made visible.
            linkLabel2.Location = new System.Drawing.Point(applyType.Location.X + 1, linkLabel2.Location.Y);
            linkLabel2.Visible = true;
        }
    }
}
