/*
 * A dialog lets the user change the anchor keyword for their own site in a link exchange with
 * another site. The caller passes the two site URLs and the current keyword to Init before showing
 * it, and the Load handler copies the site URL and keyword into the controls. On submit, Commit
 * checks the trimmed input and builds a request. It sends the request through LinkExchangeApi
 * inside AsyncMethodInvokeHelper, then either records NewKeyWord and closes, or re-enables the
 * submit button.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange.Api;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 链接交换时修改关键词
    /// </summary>
    public partial class AgreeLinkExchange_EditKeyWord : CCSkinMain
    {
        private string _siteUrl;
        /// <summary>
        /// 本网站
        /// </summary>
        public string SiteUrl
        {
            get { return _siteUrl; }
            set { _siteUrl = value; }
        }

        private string _keyWord;
        /// <summary>
        /// 关键词
        /// </summary>
        public string KeyWord
        {
            get { return _keyWord; }
            set { _keyWord = value; }
        }

        private string _otherSiteUrl;
        /// <summary>
        /// 对方网站
        /// </summary>
        public string OtherSiteUrl
        {
            get { return _otherSiteUrl; }
            set { _otherSiteUrl = value; }
        }

        /// <summary>
        /// Stays null unless the server reports a successful update, so a caller can read it after
        /// the dialog closes to tell whether the keyword changed.
        /// </summary>
        private string _newKeyWord;
        /// <summary>
        /// 新关键词
        /// </summary>
        public string NewKeyWord
        {
            get { return _newKeyWord; }
            set { _newKeyWord = value; }
        }

        public AgreeLinkExchange_EditKeyWord()
        {

            InitializeComponent();

            //设置皮肤
            SkinHelper.SetSkin(this);

            //设置按钮皮肤
            SkinHelper.SetButtonSkin(new SkinButton[] { Btn_Cancel, Btn_Commit });
        }

        /// <summary>
        /// Must be called before the form loads, because the Load handler reads SiteUrl and
        /// KeyWord. OtherSiteUrl is never displayed and is only sent in the request.
        /// </summary>
        public void Init(string siteUrl, string keyword, string otherSiteUrl)
        {
            SiteUrl = siteUrl;
            KeyWord = keyword;
            OtherSiteUrl = otherSiteUrl;
        }

        private void AgreeLinkExchange_EditKeyWord_Load(object sender, EventArgs e)
        {
            lbl_SiteUrl.Text = SiteUrl;
            txt_Keyword.Text = KeyWord;
        }

        private void Btn_Commit_Click(object sender, EventArgs e)
        {
            Commit();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Commit()
        {
            #region 数据有效性验证

            // Both length checks use the trimmed text, and the 50 limit is in whatever unit
            // StrFunc.GetStrLength counts.
            if (StrFunc.GetStrLength(txt_Keyword.Text.Trim()) == 0)
            {
                MessageExUtil.ShowTips("请输入新的关键词！");
                return;
            }
            if (StrFunc.GetStrLength(txt_Keyword.Text.Trim()) > 50)
            {
                MessageExUtil.ShowTips("关键词长度不能超过50个字符串！");
                return;
            }

            // An unchanged keyword closes the dialog without a request, leaving NewKeyWord null as
            // if cancelled.
            if (KeyWord == txt_Keyword.Text.Trim())
            {
                this.Close();
                return;
            }

            #endregion

            #region 修改关键词

            LinkSiteKeyWordRequestInfo linkSiteKeyWordRequestInfo = new LinkSiteKeyWordRequestInfo();
            linkSiteKeyWordRequestInfo.SiteUrl = SiteUrl;
            linkSiteKeyWordRequestInfo.KeyWord = txt_Keyword.Text.Trim();
            linkSiteKeyWordRequestInfo.OtherSiteUrl = OtherSiteUrl;
            // Reads LoginInfo.CurrentUser, so a user must be logged in before this dialog submits.
            linkSiteKeyWordRequestInfo.UserID = LoginInfo.CurrentUser.UserID;

            // Shared by both lambdas: the first assigns it, and the second reads it once the call
            // finishes.
            bool apiPostSuc = false;
            // The button stays disabled while the request is pending, so a second click cannot
            // send a duplicate update.
            Btn_Commit.Enabled = false;
            Btn_Commit.Text = "正在提交...";

            //交由线程操作
            AsyncMethodInvokeHelper operation = new AsyncMethodInvokeHelper(
                () => {
                    // Runs as the helper's work step and only stores the API result; controls are
                    // touched in the completion step.
                    apiPostSuc = LinkExchangeApi.UpdateLinkKeyWord(linkSiteKeyWordRequestInfo);
                },
                () => {
                    // On success the trimmed text is stored before closing. On failure the button
                    // text and state are restored so the user can retry.
                    if (apiPostSuc)
                    {
                        MessageExUtil.ShowTips("修改成功");
                        NewKeyWord = txt_Keyword.Text.Trim();
                        this.Close();
                    }
                    else
                    {
                        MessageExUtil.ShowTips("修改失败，请联系客服！");
                        Btn_Commit.Enabled = true;
                        Btn_Commit.Text = "提交";
                    }
                },
                this);
            operation.BeginInvoke();

            #endregion
        }

        /// <summary>
        /// Disposes designer components when present, then lets the skinned base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必需的设计器方法 - 不要
        /// 使用代码编辑器修改。
        /// </summary>
        private void InitializeComponent()
        {
            Btn_Commit = new SkinButton();
            Btn_Cancel = new SkinButton();
            lbl_KeywordTitle = new Label();
            lbl_SiteUrl = new Label();
            lbl_SiteTitle = new Label();
            txt_Keyword = new TextBox();
            panel_Main = new Panel();
            panel_Main.SuspendLayout();
            SuspendLayout();
            //
            // Btn_Commit
            //
            Btn_Commit.ControlState = ControlState.Normal;
            Btn_Commit.DownBack = null;
            Btn_Commit.Location = new System.Drawing.Point(104, 130);
            Btn_Commit.MouseBack = null;
            Btn_Commit.Name = "Btn_Commit";
            Btn_Commit.NormlBack = null;
            Btn_Commit.Size = new System.Drawing.Size(75, 23);
            Btn_Commit.TabIndex = 49;
            Btn_Commit.Text = "提交";
            Btn_Commit.UseVisualStyleBackColor = true;
            Btn_Commit.Click += new System.EventHandler(Btn_Commit_Click);
            //
            // Btn_Cancel
            //
            Btn_Cancel.ControlState = ControlState.Normal;
            Btn_Cancel.DownBack = null;
            Btn_Cancel.Location = new System.Drawing.Point(224, 130);
            Btn_Cancel.MouseBack = null;
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.NormlBack = null;
            Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            Btn_Cancel.TabIndex = 48;
            Btn_Cancel.Text = "取消";
            Btn_Cancel.UseVisualStyleBackColor = true;
            Btn_Cancel.Click += new System.EventHandler(Btn_Cancel_Click);
            //
            // lbl_KeywordTitle
            //
            lbl_KeywordTitle.AutoSize = true;
            lbl_KeywordTitle.Location = new System.Drawing.Point(93, 82);
            lbl_KeywordTitle.Name = "lbl_KeywordTitle";
            lbl_KeywordTitle.Size = new System.Drawing.Size(53, 12);
            lbl_KeywordTitle.TabIndex = 47;
            lbl_KeywordTitle.Text = "关键词：";
            //
            // lbl_SiteUrl
            //
            lbl_SiteUrl.AutoSize = true;
            lbl_SiteUrl.Location = new System.Drawing.Point(158, 35);
            lbl_SiteUrl.Name = "lbl_SiteUrl";
            lbl_SiteUrl.Size = new System.Drawing.Size(83, 12);
            lbl_SiteUrl.TabIndex = 46;
            lbl_SiteUrl.Text = "网站地址";
            //
            // lbl_SiteTitle
            //
            lbl_SiteTitle.AutoSize = true;
            lbl_SiteTitle.Location = new System.Drawing.Point(93, 35);
            lbl_SiteTitle.Name = "lbl_SiteTitle";
            lbl_SiteTitle.Size = new System.Drawing.Size(53, 12);
            lbl_SiteTitle.TabIndex = 45;
            lbl_SiteTitle.Text = "本网站：";
            //
            // txt_Keyword
            //
            txt_Keyword.Location = new System.Drawing.Point(158, 78);
            txt_Keyword.Name = "txt_Keyword";
            txt_Keyword.Size = new System.Drawing.Size(150, 21);
            txt_Keyword.TabIndex = 50;
            //
            // panel_Main
            //
            panel_Main.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            panel_Main.Controls.Add(Btn_Cancel);
            panel_Main.Controls.Add(Btn_Commit);
            panel_Main.Controls.Add(lbl_SiteTitle);
            panel_Main.Controls.Add(lbl_SiteUrl);
            panel_Main.Controls.Add(lbl_KeywordTitle);
            panel_Main.Controls.Add(txt_Keyword);
            panel_Main.Location = new System.Drawing.Point(1, 28);
            panel_Main.Name = "panel_Main";
            panel_Main.Size = new System.Drawing.Size(400, 177);
            panel_Main.TabIndex = 51;
            //
            // AgreeLinkExchange_EditKeyWord
            //
            ClientSize = new System.Drawing.Size(402, 206);
            Controls.Add(panel_Main);
            Name = "AgreeLinkExchange_EditKeyWord";
            Text = "修改关键词";
            Load += new System.EventHandler(AgreeLinkExchange_EditKeyWord_Load);
            panel_Main.ResumeLayout(false);
            panel_Main.PerformLayout();
            ResumeLayout(false);
        }

        private IContainer components;
        private CCWin.SkinControl.SkinButton Btn_Commit;
        private CCWin.SkinControl.SkinButton Btn_Cancel;
        private System.Windows.Forms.Label lbl_KeywordTitle;
        private System.Windows.Forms.Label lbl_SiteUrl;
        private System.Windows.Forms.Label lbl_SiteTitle;
        private System.Windows.Forms.TextBox txt_Keyword;
        private System.Windows.Forms.Panel panel_Main;
    }
}
