/*
 * Lets the user add one of their websites: the entered domain is checked, and the name, title,
 * keyword and description fields can be filled from a site lookup. On submit, the entry is either
 * appended to a local UserSite.dat list or sent to DataAccess.VerifySiteAuth for verification
 * rules. In the verification path, each returned rule is stored with an HTML template chosen by
 * VerifyServiceManager.NetIsSupport for the host, the host is recorded, and MySiteAuth is shown;
 * an OK result there closes this form with OK too. SiteUrl is shared state: the submit and open
 * handlers overwrite it, and the lookup, status check and submission read it. SaveSite and
 * CheckSite move themselves onto the UI thread, so worker threads can call them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.Data;
using Lorvarix.Utility;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.ApiService;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Chinaz;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.SEO.DataAccess;
using CCWin;
using CCWin.SkinClass;
using WinCommon.Util;
using WinCommon;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCSkinMain
    {
        public String SiteUrl { get; set; }
        /// <summary>
        /// This form only reads this value, passing it on to MySiteAuth.
        /// </summary>
        public String SiteName { get; set; }

        public MySiteAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Matches SaveSite's signature so that BeginInvoke can re-enter the method on the UI
        /// thread.
        /// </summary>
        private delegate void SaveSiteDelegate(LinkAddSiteRequestInfo requestInfo,
            Boolean isCloseForm);

        /// <summary>
        ///     保存网站。
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="isCloseForm"></param>
        private void SaveSite(LinkAddSiteRequestInfo requestInfo,
            Boolean isCloseForm)
        {
            // Off the UI thread, the call is queued and returns at once, so the caller gets no
            // outcome and the form changes happen later.
            if (this.txtSiteUrl.InvokeRequired)
            {
                var d = new SaveSiteDelegate(SaveSite);
                this.txtSiteUrl.BeginInvoke(d, requestInfo, isCloseForm);
            }
            else
            {
                // Only values starting with http are normalized, and one that
                // DomainHelper.IsWebUrl accepts is replaced by DomainHelper.GetUrlPath before it
                // is sent.
                if (requestInfo.SiteUrl.StartsWith("http"))
                {
                    if (requestInfo.SiteUrl.IndexOf('/') == -1)
                    {
                        requestInfo.SiteUrl = requestInfo.SiteUrl
                                              + '/';
                    }
                    else if (DomainHelper.IsWebUrl(requestInfo.SiteUrl))
                    {
                        requestInfo.SiteUrl = DomainHelper.GetUrlPath(
                            requestInfo.SiteUrl);
                    }
                }
                LinkBaseResponseInfo responseInfo = MyLinkApiService
                    .MySite_AddSite(
                        requestInfo);
                // Success needs a response whose ID passes Validator.IsNum; otherwise nothing is
                // stored, no message appears and DialogResult is left unchanged.
                if (responseInfo != null
                    && Validator.IsNum(responseInfo.ID.ToString()))
                {
                    // The local record takes its ID and name from the service response, but its
                    // URL from this.SiteUrl rather than from requestInfo.SiteUrl.
                    var newSiteInfo = new MySiteInfo
                    {
                        SiteID = responseInfo.ID,
                        SiteName = responseInfo.Name,
                        SiteUrl = this.SiteUrl,
                        Inputer = SoftBasic.UpgradeInfo.UserID,
                        InputTime = DateTime.Now
                    };
                    SEODataProvider.GetInstance().AddMySite(newSiteInfo);

                    if (isCloseForm)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // DialogResult None keeps the form open after a successful save.
                        this.DialogResult = DialogResult.None;
                    }
                }
            }
        }


        private delegate void CheckSiteDelegate();

        /// <summary>
        ///     检测网站当前状态。
        /// </summary>
        private void CheckSite()
        {
            // Uses the same UI-thread handoff as SaveSite, here checking the form itself rather
            // than the text box.
            if (this.InvokeRequired)
            {
                var d = new CheckSiteDelegate(CheckSite);
                this.BeginInvoke(d);
            }
            else
            {
                var requestInfo = new LinkSiteStatusRequestInfo
                {
                    SiteUrl = this.SiteUrl,
                    UserID = SoftBasic.UpgradeInfo.UserID,
                    SiteStatusOK = false
                };
                var responseInfo = MyLinkApiService
                    .MySite_GetSiteStatus(requestInfo);
                // A null response or one reporting OK leaves the button as it is; only an explicit
                // false relabels and enables it. skinButton1_Click_1 compares the button text to a
                // literal, so this relabel decides whether that handler proceeds.
                if (responseInfo != null
                    && responseInfo.SiteStatusOK == false)
                {
                    btnSubmit.Text = "重新提交";
                    this.btnSubmit.ControlState = ControlState.Normal;
                    this.btnSubmit.Enabled = true;
                }
            }
        }


        private void btnGetSiteInfo_Click(object sender, EventArgs e)
        {
            if (txtSiteUrl.TextLength > 0)
            {
                this.txtSiteUrl.SelectAll();
                this.txtSiteUrl.Focus();
                // The lookup uses the current text of the domain box.
                SiteDataInfo siteData = SEODataProvider.GetInstance().GetSiteInfo(
                    this.txtSiteUrl.Text
                    );
                if (siteData != null)
                {
                    this.txtSiteName.Text = siteData.Title;

                    this.txtSiteTitle.Text = siteData.MetaTitle;
                    this.txtSiteKeyword.Text = siteData.MetaKeyword;
                    this.txtSiteDescription.Text = siteData.MetaDescription;

                    // A site description over 10 characters is used as is; an 8-character one, for
                    // example, is replaced by the meta description just copied.
                    if (siteData.Description.Length > 10)
                    {
                        this.txtSiteDescribe.Text = siteData.Description;
                    }
                    else
                    {
                        this.txtSiteDescribe.Text = this.txtSiteDescription.Text;
                    }

                    this.txtSiteName.SelectAll();
                    this.txtSiteName.Focus();
                }
            }
            else
            {
                MessageExUtil.ShowWarning("请先输入网站域名！");
            }
        }

        private void btnOpenSite_Click(object sender, EventArgs e)
        {
            if (this.txtSiteUrl.TextLength > 0)
            {
                this.SiteUrl = this.txtSiteUrl.Text;
            }
            if (!DomainHelper.IsWebUrl(this.SiteUrl)
                && !SiteUrl.StartsWith("http://"))
            {
                this.SiteUrl = "http://" + SiteUrl + "/";
            }
            HttpAccess.StartIE(this.SiteUrl);
        }

        private void MySiteAdd_Load(Object sender, EventArgs e)
        {
            // Runs the status check as soon as the form loads, so the submit button state reflects
            // the server before the user acts.
            this.CheckSite();
        }

        /// <summary>
        ///     提交网站。
        /// </summary>
        private void SubmitSite()
        {
            {
                //** MasterTools版：

                if (SoftBasic.UpgradeInfo.MemberLevel == 0)
                {
                    // Users at member level 0 skip online verification. They are asked a question
                    // first; answering OK returns without saving and leaves the form open, while
                    // any other answer continues.
                    var f = MessageExUtil.ShowOKCancelAndTipAndError(
                        "建议推广MasterTools站长工具，推广一人 可永久免费使用，并可赚取最高80元现金和大量积分 提现或兑换常用工具！立即推广吗?",
                        "i_mastertools_fq");
                    if (f == DialogResult.OK)
                    {
                        return;
                    }
                    // If the list cannot be loaded (null), no entry is saved, but the form still
                    // signals the tip and closes with OK.
                    var siteList = LoggingService.LoadData<SiteBaseInfo>(
                        SoftBasic.PluginPath + "\\" + "UserSite.dat");
                    if (siteList != null)
                    {
                        var site = new SiteBaseInfo();
                        site.SiteName = this.txtSiteName.Text;
                        site.SiteTitle = this.txtSiteTitle.Text;
                        site.SiteKeyword = this.txtSiteKeyword.Text;
                        site.SiteDescription = this.txtSiteDescription.Text;
                        // These four fields get fixed key strings, not user text, unlike the other
                        // four.
                        site.SiteENName = "siteinfo_verify_name_mt";
                        site.SiteENTitle = "siteinfo_verify_title_mt";
                        site.SiteENKeyword = "siteinfo_verify_keyword_mt";
                        site.SiteENDescription = "siteinfo_verify_decribe_mt";
                        siteList.Add(site);
                        LoggingService.SaveData(
                            SoftBasic.PluginPath + "\\" + "UserSite.dat",
                            siteList);
                    }
                    DeliverMsgHelper.SetTipInfo("4,3", "TipFormloaded");
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }

                //** 使用API网站验证：
                // 获取网站验证情况：
                var strSiteInfo = string.Format(
                    "网站域名：{0}\r\n站点名称：{1}\r\n站点标题：{2}\r\n站点关键词：{3}\r\n站点描述：{4}\r\n",
                    this.txtSiteUrl.Text,
                    this.txtSiteName.Text,
                    this.txtSiteTitle.Text,
                    this.txtSiteKeyword.Text,
                    this.txtSiteDescription.Text);
                // The formatted summary of all five fields goes with SiteUrl. Continuing needs a
                // non-null result, SiteStatus true and at least one rule; otherwise a warning is
                // shown and the form stays open with nothing stored.
                var resultInfo = DataAccess.VerifySiteAuth(SiteUrl, strSiteInfo);
                if (resultInfo == null || !resultInfo.SiteStatus
                    || resultInfo.Result.Count == 0)
                {
                    MessageExUtil.ShowWarning(
                        "无法获取网站验证信息！您可以稍后再试，或者联系管理员处理。");
                    return;
                }

                //将历史记录保存到本地。
                foreach (var responseInfo in resultInfo.Result)
                {
                    // Each returned rule becomes one strategy record with TbNum 0, using the raw
                    // text-box URL rather than SiteUrl.
                    var userStrategyInfo = new UserStrategyInfo()
                    {
                        TbNum = 0,
                        SiteUrl = this.txtSiteUrl.Text,
                        StrategyID = responseInfo.ID,
                        StrategyName = responseInfo.Name,
                    };

                    // The host never changes inside the loop, so every rule for this submission
                    // gets the same template file from the plugin folder as its StrategyTxt.
                    var siteUrl = DomainHelper.GetWebHost(userStrategyInfo.SiteUrl);
                    if (VerifyServiceManager.NetIsSupport(siteUrl))
                    {
                        var fullTempPath = SoftBasic.PluginPath + @"\"
                                           + VerifyServiceManager.NetTempletHtm;
                        userStrategyInfo.StrategyTxt = IOHelper.GetIOStringValue(
                            fullTempPath);
                    }
                    else
                    {
                        var fullTempPath = SoftBasic.PluginPath + @"\"
                                           + VerifyServiceManager.IisTempletHtm;
                        userStrategyInfo.StrategyTxt = IOHelper.GetIOStringValue(
                            fullTempPath);
                    }
                    SEODataProvider.GetInstance()
                        .AddUserStrategy(userStrategyInfo);
                }

                // 添加网站历史记录。
                var hostName = DomainHelper.GetWebHost(SiteUrl);
                // The host is recorded once, after all strategies, using SiteUrl rather than the
                // text box.
                SEODataProvider.GetInstance().AddAuthSite(hostName);

                // 更新：触发提交统计。
                if (SoftBasic.IsUpdateConnection)
                {
                    // Sent only when IsUpdateConnection is set, and the returned HTML is ignored.
                    HttpAccess.Request_GetHtmlString(
                        "http://tools.stats.example/echo/?info=myseo_addsite");
                }

                // MySiteAuth receives SiteUrl and SiteName. Only its OK result closes this form;
                // any other result leaves this form open, with the strategies and host already
                // saved.
                var frmMsg = new MySiteAuth();
                frmMsg.SiteUrl = this.SiteUrl;
                frmMsg.SiteName = this.SiteName;
                if (frmMsg.ShowDialog() == DialogResult.OK)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void skinButton1_Click(Object sender, EventArgs e)
        {
            // Accepts a value only if it is non-empty, rejected by DomainHelper.IsWebUrl and
            // contains a dot. For example, "example.com" proceeds and "localhost" fails. Unlike
            // skinButton1_Click_1, this handler skips the name, title, keyword and description
            // checks.
            if (this.txtSiteUrl.TextLength <= 0)
            {
                MessageExUtil.ShowWarning("请先输入网站域名");
                return;
            }
            this.SiteUrl = this.txtSiteUrl.Text;
            if (!DomainHelper.IsWebUrl(this.SiteUrl))
            {
                if (this.SiteUrl.IndexOf('.') == -1)
                {
                    MessageExUtil.ShowWarning("域名格式错误！");
                }
                else
                {
                    this.SubmitSite();
                }
            }
            else
            {
                MessageExUtil.ShowWarning("不要输入完整URL地址，只能输入域名！");
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void MySiteAdd_FormClosing(Object sender, FormClosingEventArgs e)
        {
            try
            {
                // Disposes the form from inside its own closing event and swallows any exception,
                // so closing always continues.
                this.Dispose(true);
            }
            catch
            {
            }
        }

        private void skinButton1_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Proceeds only while the button shows this exact literal text, which CheckSite
                // can change.
                if (btnSubmit.Text != "站长工具")
                {
                    return;
                }

                if (this.txtSiteName.Text.Length != 0)
                {
                    // Wraps the name in the configured prefix and suffix unless it already starts
                    // with the prefix. "Foo" becomes SiteInfo_NameHasB + "Foo" +
                    // SiteInfo_NameHasE, and a second click does not wrap it again. This happens
                    // before URL validation, so the text box changes even when submission is then
                    // rejected.
                    if (!this.txtSiteName.Text.StartsWith(
                        AppConfigHelper.SiteInfo_NameHasB))
                    {
                        this.txtSiteName.Text
                            = AppConfigHelper.SiteInfo_NameHasB
                              + this.txtSiteName.Text
                              + AppConfigHelper.SiteInfo_NameHasE;
                    }
                }
                if (txtSiteUrl.TextLength <= 0)
                {
                    MessageExUtil.ShowWarning("请先输入网站域名");
                    return;
                }
                this.SiteUrl = this.txtSiteUrl.Text;
                // Applies the same domain rule as skinButton1_Click as one combined check: a full
                // URL or a value without a dot is rejected.
                if (DomainHelper.IsWebUrl(SiteUrl)
                    || SiteUrl.IndexOf('.') == -1)
                {
                    MessageExUtil.ShowWarning("域名格式错误！");
                    return;
                }

                // TDK长度检测：
                int lenSiteName = txtSiteName.TextLength;
                // Lengths are taken after any wrapping. Name and title must be non-empty, keywords
                // at least 5 characters and the description at least 10, so a 4-character keyword
                // stops here.
                int lenSiteTitle = txtSiteTitle.TextLength;
                int lenSiteKeyword = txtSiteKeyword.TextLength;
                int lenSiteDescription = txtSiteDescription.TextLength;

                if (lenSiteName == 0 || lenSiteTitle == 0)
                {
                    MessageExUtil.ShowWarning("网站名称或标题不能为空！");
                    return;
                }
                if (lenSiteKeyword < 5)
                {
                    MessageExUtil.ShowWarning("网站关键词至少应为5个字符以上！");
                    return;
                }
                if (lenSiteDescription < 10)
                {
                    MessageExUtil.ShowWarning("网站描述至少应为10个字符以上！");
                    return;
                }

                this.SubmitSite();
            }
            catch (Exception ex)
            {
                // Any exception from validation or SubmitSite is shown as an error dialog, and
                // strategies or records saved before the failure stay saved.
                MessageExUtil.ShowError(ex);
            }
        }
    }
}
