/*
 * A dialog that shows a partner site's URL, asks the link-site API for that site's keywords for
 * the logged-in user, and lets the user pick one. On load it shows the URL, disables OK and hands
 * two delegates to a helper: the first makes the request and the second fills the drop-down list
 * from the reply. OK stores the chosen text in SelectKeyWord and Cancel stores an empty string;
 * both then close the form, and the caller reads SelectKeyWord afterwards.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange.Api;
using CCWin.SkinControl;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

#endregion

namespace Lorvarix.LinkExchange.Forms
{
    // ReSharper disable once InconsistentNaming
    public class AgreeLinkExchange_SelectKeyWord : CCWin.CCSkinMain
    {
        #region 字段属性

        /// <summary>
        /// Must be set before the form loads, because it is both shown in the label and sent as the
        /// request's site.
        /// </summary>
        public string SiteUrl { get; set; }
        /// <summary>
        /// Holds the result once the form closes: the picked keyword on OK, empty on Cancel, and
        /// null if the form is closed some other way.
        /// </summary>
        public string SelectKeyWord { get; set; }

        #endregion

        #region 构造函数

        /// <summary>
        ///     构造函数
        /// </summary>
        public AgreeLinkExchange_SelectKeyWord()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new[] { btnCancel, btnOK });
        }

        #endregion

        #region 窗体加载

        private void Agree_LinkExchange_SelectKeyWord_Load(object sender, EventArgs e)
        {
            lblSiteUrl.Text = SiteUrl;
            // OK stays disabled until at least one keyword has been added, so it cannot be pressed
            // while the list is empty.
            btnOK.Enabled = false;
            InitLinkMySite();
        }

        #endregion

        #region 获取我的合作网站

        private void InitLinkMySite()
        {
            // Both delegates capture this variable: the first assigns the API reply to it and the
            // second reads it.
            LinkMySiteResponseInfo mySiteResponseInfo = new LinkMySiteResponseInfo();
            var method = new WinCommon.FormHelper.AsyncMethodInvokeHelper(() =>
            {
                var request = new MySiteRequestInfo();
                request.SiteUrl = SiteUrl;
                request.UserID = LoginInfo.CurrentUser.UserID;
                mySiteResponseInfo = LinkSiteApi.MySite(request);
            }, () =>
            {
                // A null reply or empty KeyWords leaves the list empty and OK disabled.
                if (mySiteResponseInfo == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(mySiteResponseInfo.KeyWords))
                {
                    return;
                }
                // For example, "seo;;links;" splits into "seo" and "links", because
                // RemoveEmptyEntries drops the empty piece between the doubled separators.
                var words = mySiteResponseInfo.KeyWords.Split(new[] { ";" },
                    StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < words.Length; i++)
                {
                    var itemStr = words[i];
                    if (itemStr.Length <= 0)
                    {
                        continue;
                    }
                    cmbkeyWord.Items.Add(itemStr);
                }
                btnOK.Enabled = cmbkeyWord.Items.Count > 0;
                if (cmbkeyWord.Items.Count > 0)
                {
                    // Selecting the first item keeps cmbkeyWord.Text non-empty if OK is pressed
                    // without the user choosing.
                    cmbkeyWord.SelectedIndex = 0;
                }
            }, this);
            method.BeginInvoke();
        }

        #endregion

        #region 确定

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Because the list uses the DropDownList style, Text is always one of the loaded
            // keywords.
            SelectKeyWord = cmbkeyWord.Text;
            Close();
        }

        #endregion

        #region 取消

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            SelectKeyWord = string.Empty;
            Close();
        }

        #endregion

        #region 释放资源

        /// <summary>
        ///     释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 通过设计器生成的代码...

        #region 窗体设计相关代码

        #region 定义Windows窗体设计器字段

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 定义控件字段

        private SkinButton btnCancel;
        private SkinButton btnOK;
        private Label staticLable;
        private Label lblSiteUrl;
        private Label label3;
        private ComboBox cmbkeyWord;
        private Panel panel1;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnOK = new SkinButton();
            btnCancel = new SkinButton();
            label3 = new Label();
            lblSiteUrl = new Label();
            staticLable = new Label();
            cmbkeyWord = new System.Windows.Forms.ComboBox();
            panel1 = new Panel();
            panel1.SuspendLayout();
            SuspendLayout();

            btnOK.Location = new Point(100, 131);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 33;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(BtnSave_Click);

            btnCancel.Location = new Point(220, 131);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 32;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(BtnCancel_Click);

            label3.AutoSize = true;
            label3.Location = new Point(76, 84);
            label3.Name = "label3";
            label3.Size = new Size(53, 12);
            label3.TabIndex = 30;
            label3.Text = "关键词：";

            lblSiteUrl.AutoSize = true;
            lblSiteUrl.Location = new Point(155, 35);
            lblSiteUrl.Name = "lblSiteUrl";
            lblSiteUrl.Size = new Size(83, 12);
            lblSiteUrl.TabIndex = 29;
            lblSiteUrl.Text = "http://www.sample.example";

            staticLable.AutoSize = true;
            staticLable.Location = new Point(76, 35);
            staticLable.Name = "staticLable";
            staticLable.Size = new Size(53, 12);
            staticLable.TabIndex = 28;
            staticLable.Text = "合作站：";

            cmbkeyWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbkeyWord.FormattingEnabled = true;
            cmbkeyWord.Location = new Point(151, 78);
            cmbkeyWord.Name = "cmbkeyWord";
            cmbkeyWord.Size = new Size(165, 20);
            cmbkeyWord.TabIndex = 44;

            panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            panel1.Controls.Add(staticLable);
            panel1.Controls.Add(lblSiteUrl);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnOK);
            panel1.Controls.Add(cmbkeyWord);
            panel1.Location = new Point(1, 28);
            panel1.Name = "panel1";
            panel1.Size = new Size(400, 177);
            panel1.TabIndex = 45;

            ClientSize = new Size(402, 206);
            Controls.Add(panel1);
            Name = "Agree_LinkExchange_SelectKeyWord";
            Text = "关键词选择";
            Load += new EventHandler(Agree_LinkExchange_SelectKeyWord_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #endregion

        #endregion
    }
}
