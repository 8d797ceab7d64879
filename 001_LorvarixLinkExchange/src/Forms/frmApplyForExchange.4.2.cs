/*
 * Runs a skinned dialog in which the current user applies for a link exchange between a column
 * site and a target site. ShowDialog fills the user's own URL list and the _SiteUrl control from
 * the data layer. When the user has no dedicated domain, it shows only a message box and returns.
 * BindData fills cmbUserUrl with the sites the user may apply to, and adds the user's own entry
 * when it is absent. btnStart_Click checks the URLs in a fixed order, builds a
 * LinkApplyExchangeRequestInfo from the controls, clears the inputs and posts the request.
 */
using Lorvarix.Data.Dal;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CCWin;
using Lorvarix.Data.Dal.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using CNPOPSOFT.Controls;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using WinCommon.Util;
using WinCommon;
using WinCommon.FormHelper;
using Lorvarix.Data;
using System.Collections.Concurrent;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class frmApplyForExchange : CCSkinMain
    {
        private void frmApplyForExchange_Load(object sender, EventArgs e)
        {
            SkinHelper.SetSkin(this);
        }

        private void BindData()
        {
            // Without the site URL control there is nothing to query, so cmbUserUrl keeps its
            // previous data source.
            if (_SiteUrl == null )
                return;
            string siteUrl = _SiteUrl.SiteUrl;
            List<LinkApplySiteResponseInfo> linkSites = LinkApplySiteDal.Instance.GetCanApplySite(LoginInfo.CurrentUser.UserID, siteUrl);
            // When the current user is already among the applicable sites, they are treated as the
            // column owner. The list is bound unchanged and _SiteUrl is replaced by their first
            // keyword.
            if (linkSites.Exists(obj => obj.UserID == LoginInfo.CurrentUser.UserID))
            {
                string cmsKeyword = "";
                lbMsg.Visible = true;
                lbMsg.Text = "您是本栏目站长，已由系统自动加入本栏目，无需申请";
                lbMsg.ForeColor = Color.Green;
                LinkApplySiteResponseInfo currentUserLink = linkSites.FirstOrDefault(obj => obj.UserID == LoginInfo.CurrentUser.UserID);
                if (currentUserLink != null)
                {
                    cmsKeyword = currentUserLink.KeyWords;
                }

                // Takes the part before the first comma, then the part before the first pipe:
                // keywords "a.com|x,b.com" give "a.com". If no entry matches, cmsKeyword stays
                // empty and SiteUrl becomes an empty string.
                _SiteUrl.SiteUrl = cmsKeyword.Split(',')[0].Split('|')[0];
                // An existing callback is replaced with one that opens the site through
                // CommonMenuItemMethod; a null callback is left null.
                if (_SiteUrl.OpenSiteCallback != null)
                {
                    _SiteUrl.OpenSiteCallback = delegate(string url)
                    {
                        CommonMenuItemMethod.OpenSite(url);
                    };
                }

            }
            else
            {
                lbMsg.Visible = false;
                // Inserted at index 0 so that the user's own entry, carrying the current site URL
                // as its keywords, is listed first.
                linkSites.Insert(0, new LinkApplySiteResponseInfo() { UserID = LoginInfo.CurrentUser.UserID, KeyWords = _SiteUrl.SiteUrl });
            }
            cmbUserUrl.DataSource = linkSites;
        }

        public DialogResult ShowDialog(bool isSitePage, MySiteResponseInfo siteUrl)
        {
            // The URL is normalized once here because it is used both for the lookup below and, on
            // a site page, as the value of _SiteUrl.
            siteUrl.AuthenticateUrl = UrlHelper.RemoveImplicitPageUrl(siteUrl.AuthenticateUrl);
            cmbMyUrl.DataSource = LinkApplySite_MySiteUrlDal.Instance.GetAllSiteUrls(siteUrl.AuthenticateUrl);
            if (cmbMyUrl.Items.Count > 0)
            {
                cmbMyUrl.SelectedIndex = 0;
            }
            // Any entry without SuperApply sets the tooltip, and setting it again for later
            // entries changes nothing. When every entry allows super apply, the tooltip is left as
            // it was.
            foreach (LinkApplySite_MySiteUrl item in cmbMyUrl.Items)
            {
                if (item.SuperApply == false)
                {
                    toolTip1.SetToolTip(cmbMyUrl, "该站长您尚无超级申请选项，需要手动审核后才能加入");
                }
            }
            if (isSitePage == false)
            {
                lbTip.Text = "";
                MySiteRequestInfo mswr = new MySiteRequestInfo();
                mswr.SiteUrl = siteUrl.AuthenticateUrl;
                mswr.UserID = LoginInfo.CurrentUser.UserID;
                List<LinkApplySite_MySiteUrl> queryResults = LinkApplySite_MySiteUrlDal.Instance.QueryBaseDomain(mswr);

                if (queryResults == null || queryResults.Count <= 0)
                {
                    // The dialog itself is not shown on this path; the caller receives the message
                    // box result, which is OK.
                    return MessageBox.Show(this, "该网站无你的专属域名，不需要申请互链站长", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // An entry owned by the current user wins; otherwise the first returned entry
                    // is used.
                    if (queryResults.Exists(obj => obj.UserID == LoginInfo.CurrentUser.UserID))
                    {
                        _SiteUrl.SiteUrl = queryResults.FirstOrDefault(obj => obj.UserID == LoginInfo.CurrentUser.UserID).SiteUrl;
                    }
                    else
                    {
                        if (queryResults.Count > 0)
                        {
                            _SiteUrl.SiteUrl = queryResults[0].SiteUrl;
                        }
                    }
                }
                // The URL here comes from the user's domain query, so the control's menu is
                // hidden. ResetUserInput restores only the menu of _OtherSiteUrl.
                _SiteUrl.MenuVisible = false;
            }
            else
            {
                lbTip.Text = "友情提示：请您务必检索到您手机端的关键词申请，然后什么都不用操作，系统将会自动完成交换。";
                _SiteUrl.SiteUrl = siteUrl.AuthenticateUrl;
            }
            return ShowDialog();
        }

        /// <summary>
        /// 清空用户输入
        /// </summary>
        private void ResetUserInput()
        {
            txtKeyword.Text = "";
            _OtherSiteUrl.SiteUrl = "";
            _OtherSiteUrl.MenuVisible = true;
        }

        /// <summary>
        /// 交换成功线程
        /// </summary>
        private void StartSuccessWorker(AsyncMethodInvokeHelper successWorker)
        {
            // The current seCoundsCount value is passed as the worker's parameter before the
            // worker is started asynchronously.
            successWorker.SetParameter(seCoundsCount.Value);
            successWorker.BeginInvoke();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure, focusing the offending
            // control before showing the message.
            if (string.IsNullOrEmpty(_SiteUrl.SiteUrl))
            {
                _SiteUrl.Focus();
                MessageBox.Show(this, "请输入要申请的栏目网站地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }
            if (DomainHelper.IsJustDomainExCludePath(_SiteUrl.SiteUrl) == false)
            {
                _SiteUrl.Focus();
                MessageBox.Show(this, "您输入的网址不是顶级域名，当前输入的网址只是一个栏目网址，只有站长身份才可以选择栏目网址申请互链", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }

            if (string.IsNullOrEmpty(_OtherSiteUrl.SiteUrl))
            {
                _OtherSiteUrl.Focus();
                MessageBox.Show(this, "请输入目标网站地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }

            if (UrlHelper.IsJustSpecialDomain(_OtherSiteUrl.SiteUrl) == true)
            {
                _OtherSiteUrl.Focus();
                MessageBox.Show(this, "目标网站地址包含太多的路径类型。您只能输入顶级域名、二级域名（如www.test.com或test.com或cn.test.com）或是顶级域名/文件夹，二级域名/文件夹", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }

            if (DomainHelper.IsJustDomainExCludePath(_OtherSiteUrl.SiteUrl) == false)
            {
                _OtherSiteUrl.Focus();
                MessageBox.Show(this, "您输入的网址不是顶级域名，当前输入的网址只是一个栏目网址，只有站长身份才可以选择栏目网址申请互链", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }

            LinkApplyExchangeRequestInfo request = new LinkApplyExchangeRequestInfo();
            request.SiteUrl = _SiteUrl.SiteUrl;
            request.ApplyKeyWord = "";
            request.UserID = LoginInfo.CurrentUser.UserID;
            request.OtherSiteUrl = _OtherSiteUrl.SiteUrl;
            // ApplyKeyWord stays an empty string when nothing is selected in cmbMyUrl.
            if (cmbMyUrl.SelectedItem != null)
            {
                request.ApplyKeyWord = ((LinkApplySite_MySiteUrl)cmbMyUrl.SelectedItem).SiteUrl;
            }


            if (cmbUserUrl.SelectedItem == null)
            {
                cmbUserUrl.Focus();
                MessageBox.Show(this, "请选择您准备申请的栏目站长地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // This check uses the displayed text, while OtherUserID below comes from SelectedItem.
            // cmbUserUrl_TextChanged moves the selection to a listed entry whose text matches the
            // typed text.
            if (DomainHelper.IsJustDomainExCludePath(cmbUserUrl.Text) == false)
            {
                cmbUserUrl.Focus();
                MessageBox.Show(this, "您输入的栏目站长地址无效：只能是顶级域名或是二级域名去除网址类型。如http://www.test.com或http://cn.test.com都是二级域名的合法格式。但http://www.test.com/index.html这样的栏目站长地址是无效的", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            request.OtherUserID = ((LinkApplySiteResponseInfo)cmbUserUrl.SelectedItem).UserID;

            // The request already holds the URL strings, so clearing the inputs before posting
            // does not change what is sent. The result of the post is not checked here.
            ResetUserInput();
            LinkApplyExchangeDal.Instance.LinkApplyExchangePost(request);
        }

        /// <summary>
        /// Any text change selects the listed entry whose displayed text matches the combo text,
        /// when one is listed.
        /// </summary>
        private void cmbUserUrl_TextChanged(object sender, EventArgs e)
        {
            foreach (LinkApplySiteResponseInfo item in cmbUserUrl.Items)
            {
                if (cmbUserUrl.GetItemText(item) == cmbUserUrl.Text)
                {
                    cmbUserUrl.SelectedItem = item;
                    // The first matching entry wins; when none matches, the selection is left
                    // unchanged.
                    break;
                }
            }
        }

    }
}
