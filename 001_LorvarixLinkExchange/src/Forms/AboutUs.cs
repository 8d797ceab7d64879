using System;
using System.Reflection;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.ControlHelper;
using CCWin;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{

    /// <summary>
    /// 关于窗体
    /// </summary>
    public class AboutUs : CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private CCWin.SkinControl.SkinLabel labelTitle;
        private CCWin.SkinControl.SkinLabel labelSubtitle;
        private CCWin.SkinControl.SkinLabel labelVersion;
        private CCWin.SkinControl.SkinLabel labelCopyright;
        private System.Windows.Forms.Button buttonCheckUpdate;

        public AboutUs()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
            this.pictureBoxLogo.Image = SkinResource.LinkExchange.about_logo;
            // The year comes from the local clock when the form is built and fills the {0}
            // placeholder of the format text.
            labelCopyright.Text = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10400), DateTime.Now.Year);
        }

        private void SetVersion()
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            labelVersion.Text = string.Concat(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10478), version);
        }

        #region 私用方法

        #region 加载和释放资源

        /// <summary>
        /// 窗体加载，设置标题和版本号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AboutUs_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor, so this caption replaces the Text set in
            // InitializeComponent.
            this.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1128);
            // This replaces labelVersion's designer text with the prefix and version.
            SetVersion();
        }
        /// <summary>
        /// 关于窗体关闭
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 跳转到官网
        /// </summary>
        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            OpenIE2Url.Nav2Url(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10494));
        }
        /// <summary>
        /// 检查更新
        /// </summary>
        private void buttonCheckUpdate_Click(object sender, EventArgs e)
        {
            UpdateChecker.CheckUpdate(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(354), false);
            // Nothing here enables the button again, so each open dialog can start only one check.
            buttonCheckUpdate.Enabled = false;
        }
        /// <summary>
        /// Designer components are released only when disposing is true; the base form is always
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelVersion = new CCWin.SkinControl.SkinLabel();
            this.labelSubtitle = new CCWin.SkinControl.SkinLabel();
            this.labelTitle = new CCWin.SkinControl.SkinLabel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelCopyright = new CCWin.SkinControl.SkinLabel();
            this.buttonCheckUpdate = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelMain.Controls.Add(this.buttonCheckUpdate);
            this.panelMain.Controls.Add(this.labelVersion);
            this.panelMain.Controls.Add(this.labelSubtitle);
            this.panelMain.Controls.Add(this.labelTitle);
            this.panelMain.Controls.Add(this.pictureBoxLogo);
            this.panelMain.Controls.Add(this.labelCopyright);
            this.panelMain.Location = new System.Drawing.Point(1, 28);
            this.panelMain.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10540);
            this.panelMain.Size = new System.Drawing.Size(518, 210);
            this.panelMain.TabIndex = 0;
            // 
            // labelVersion
            // 
            this.labelVersion.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelVersion.AutoSize = true;
            this.labelVersion.BorderColor = System.Drawing.Color.White;
            this.labelVersion.Font = new System.Drawing.Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 10F);
            this.labelVersion.Location = new System.Drawing.Point(69, 109);
            this.labelVersion.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10556);
            this.labelVersion.Size = new System.Drawing.Size(134, 20);
            this.labelVersion.TabIndex = 17;
            this.labelVersion.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10582);
            // 
            // labelSubtitle
            // 
            this.labelSubtitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelSubtitle.AutoSize = true;
            this.labelSubtitle.BorderColor = System.Drawing.Color.White;
            this.labelSubtitle.Font = new System.Drawing.Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 11F);
            this.labelSubtitle.ForeColor = System.Drawing.Color.FromArgb(63, 158, 255);
            this.labelSubtitle.Location = new System.Drawing.Point(67, 65);
            this.labelSubtitle.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10612);
            this.labelSubtitle.Size = new System.Drawing.Size(128, 20);
            this.labelSubtitle.TabIndex = 16;
            this.labelSubtitle.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10636);
            // 
            // labelTitle
            // 
            this.labelTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelTitle.AutoSize = true;
            this.labelTitle.BorderColor = System.Drawing.Color.White;
            this.labelTitle.Font = new System.Drawing.Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 15F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(63, 158, 255);
            this.labelTitle.Location = new System.Drawing.Point(38, 19);
            this.labelTitle.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10658);
            this.labelTitle.Size = new System.Drawing.Size(132, 27);
            this.labelTitle.TabIndex = 15;
            this.labelTitle.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1590);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxLogo.InitialImage = null;
            this.pictureBoxLogo.Location = new System.Drawing.Point(323, 44);
            this.pictureBoxLogo.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10682);
            this.pictureBoxLogo.Size = new System.Drawing.Size(156, 50);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // labelCopyright
            // 
            this.labelCopyright.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.BorderColor = System.Drawing.Color.White;
            this.labelCopyright.Font = new System.Drawing.Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 10F);
            this.labelCopyright.ForeColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.labelCopyright.Location = new System.Drawing.Point(32, 172);
            this.labelCopyright.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10708);
            this.labelCopyright.Size = new System.Drawing.Size(454, 20);
            this.labelCopyright.TabIndex = 20;
            this.labelCopyright.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10732);
            // 
            // buttonCheckUpdate
            // 
            this.buttonCheckUpdate.Location = new System.Drawing.Point(218, 108);
            this.buttonCheckUpdate.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10812);
            this.buttonCheckUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonCheckUpdate.TabIndex = 21;
            this.buttonCheckUpdate.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10834);
            this.buttonCheckUpdate.UseVisualStyleBackColor = true;
            this.buttonCheckUpdate.Click += new System.EventHandler(this.buttonCheckUpdate_Click);
            // 
            // AboutUs
            // 
            this.ClientSize = new System.Drawing.Size(520, 239);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10846);
            this.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10864);
            this.Load += new System.EventHandler(this.AboutUs_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
