using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin;


namespace Lorvarix.LinkExchange.Forms
{
    public class AboutUs : CCSkinMain
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox logo;
        private CCWin.SkinControl.SkinLabel lbTitle;
        private CCWin.SkinControl.SkinLabel lbSubTitle;
        private CCWin.SkinControl.SkinLabel lb_Version;
        private CCWin.SkinControl.SkinLabel lbBanQuan;
        private System.Windows.Forms.Button btnCheckUpdate;

        public AboutUs()
        {
            InitializeComponent();
            Lorvarix.LinkExchange.Common.SkinHelper.SetSkin(this);
            this.logo.Image = SkinResource.LinkExchange.about_logo;
            this.lbBanQuan.Text = string.Format(this.lbBanQuan.Text, DateTime.Now.Year);
        }

        private void lb_Version_Load()
        {
            this.lb_Version.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Replaces the designer title "About" with entry 1 of the language's ConfigNav table.
            this.Text = SystemControl.Language.ConfigNav[1];
            lb_Version_Load();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void img_lorvarix_Click(object sender, EventArgs e)
        {
            Lorvarix.SEO.ControlHelper.OpenIE2Url.Nav2Url("http://www.linktool.example/");
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            WinCommon.Util.UpdateChecker.CheckUpdate("http://updates.linktool.example/lt.html", false);
            // Once clicked, the button stays disabled, so the check runs at most once per open
            // dialog.
            this.btnCheckUpdate.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_Version = new CCWin.SkinControl.SkinLabel();
            this.lbSubTitle = new CCWin.SkinControl.SkinLabel();
            this.lbTitle = new CCWin.SkinControl.SkinLabel();
            this.logo = new System.Windows.Forms.PictureBox();
            this.lbBanQuan = new CCWin.SkinControl.SkinLabel();
            this.btnCheckUpdate = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.btnCheckUpdate);
            this.panel1.Controls.Add(this.lb_Version);
            this.panel1.Controls.Add(this.lbSubTitle);
            this.panel1.Controls.Add(this.lbTitle);
            this.panel1.Controls.Add(this.logo);
            this.panel1.Controls.Add(this.lbBanQuan);
            this.panel1.Location = new System.Drawing.Point(1, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(518, 210);
            this.panel1.TabIndex = 0;
            // 
            // lb_Version
            // 
            this.lb_Version.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lb_Version.AutoSize = true;
            this.lb_Version.BorderColor = System.Drawing.Color.White;
            this.lb_Version.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.lb_Version.Location = new System.Drawing.Point(69, 109);
            this.lb_Version.Name = "lb_Version";
            this.lb_Version.Size = new System.Drawing.Size(134, 20);
            this.lb_Version.TabIndex = 17;
            this.lb_Version.Text = "Version";
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lbSubTitle.AutoSize = true;
            this.lbSubTitle.BorderColor = System.Drawing.Color.White;
            this.lbSubTitle.Font = new System.Drawing.Font("Microsoft YaHei", 11F);
            this.lbSubTitle.ForeColor = System.Drawing.Color.FromArgb(63, 158, 255);
            this.lbSubTitle.Location = new System.Drawing.Point(67, 65);
            this.lbSubTitle.Name = "lbSubTitle";
            this.lbSubTitle.Size = new System.Drawing.Size(128, 20);
            this.lbSubTitle.TabIndex = 16;
            this.lbSubTitle.Text = "Link exchange assistant";
            // 
            // lbTitle
            // 
            this.lbTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lbTitle.AutoSize = true;
            this.lbTitle.BorderColor = System.Drawing.Color.White;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(63, 158, 255);
            this.lbTitle.Location = new System.Drawing.Point(38, 19);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(132, 27);
            this.lbTitle.TabIndex = 15;
            this.lbTitle.Text = "Link Tool";
            // 
            // logo
            // 
            this.logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logo.InitialImage = null;
            this.logo.Location = new System.Drawing.Point(323, 44);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(156, 50);
            this.logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.logo.TabIndex = 0;
            this.logo.TabStop = false;
            this.logo.Click += new System.EventHandler(this.img_lorvarix_Click);
            // 
            // lbBanQuan
            // 
            this.lbBanQuan.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lbBanQuan.AutoSize = true;
            this.lbBanQuan.BorderColor = System.Drawing.Color.White;
            this.lbBanQuan.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.lbBanQuan.ForeColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.lbBanQuan.Location = new System.Drawing.Point(32, 172);
            this.lbBanQuan.Name = "lbBanQuan";
            this.lbBanQuan.Size = new System.Drawing.Size(454, 20);
            this.lbBanQuan.TabIndex = 20;
            this.lbBanQuan.Text = "Copyright © {0}";
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.Location = new System.Drawing.Point(218, 108);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnCheckUpdate.TabIndex = 21;
            this.btnCheckUpdate.Text = "Check Update";
            this.btnCheckUpdate.UseVisualStyleBackColor = true;
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            // 
            // AboutUs
            // 
            this.ClientSize = new System.Drawing.Size(520, 239);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "AboutUs";
            this.Text = "About";
            this.Load += new System.EventHandler(this.Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
