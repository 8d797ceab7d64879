namespace Lorvarix.LinkExchange.Forms
{
    partial class AgreeLinkExchange_SelectKeyWord
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnConfirm = new CCWin.SkinControl.SkinButton();
            this.btnReload1 = new CCWin.SkinControl.SkinButton();
            this.lblKeyWordCaption = new System.Windows.Forms.Label();
            this.lblUrl = new System.Windows.Forms.Label();
            this.lblSiteCaption = new System.Windows.Forms.Label();
            this.cbKeyWord = new System.Windows.Forms.ComboBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(100, 131);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 33;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnReload1
            // 
            this.btnReload1.Location = new System.Drawing.Point(220, 131);
            this.btnReload1.Name = "btnReload1";
            this.btnReload1.Size = new System.Drawing.Size(75, 23);
            this.btnReload1.TabIndex = 32;
            this.btnReload1.Text = "Cancel";
            this.btnReload1.UseVisualStyleBackColor = true;
            this.btnReload1.Click += new System.EventHandler(this.btnReload1_Click);
            // 
            // lblKeyWordCaption
            // 
            this.lblKeyWordCaption.AutoSize = true;
            this.lblKeyWordCaption.Location = new System.Drawing.Point(76, 84);
            this.lblKeyWordCaption.Name = "lblKeyWordCaption";
            this.lblKeyWordCaption.Size = new System.Drawing.Size(53, 12);
            this.lblKeyWordCaption.TabIndex = 30;
            this.lblKeyWordCaption.Text = "Keyword:";
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(155, 35);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(83, 12);
            this.lblUrl.TabIndex = 29;
            this.lblUrl.Text = "";
            // 
            // lblSiteCaption
            // 
            this.lblSiteCaption.AutoSize = true;
            this.lblSiteCaption.Location = new System.Drawing.Point(76, 35);
            this.lblSiteCaption.Name = "lblSiteCaption";
            this.lblSiteCaption.Size = new System.Drawing.Size(53, 12);
            this.lblSiteCaption.TabIndex = 28;
            this.lblSiteCaption.Text = "Site:";
            // 
            // cbKeyWord
            // 
            this.cbKeyWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyWord.FormattingEnabled = true;
            this.cbKeyWord.Location = new System.Drawing.Point(151, 78);
            this.cbKeyWord.Name = "cbKeyWord";
            this.cbKeyWord.Size = new System.Drawing.Size(165, 20);
            this.cbKeyWord.TabIndex = 44;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlMain.Controls.Add(this.lblSiteCaption);
            this.pnlMain.Controls.Add(this.lblUrl);
            this.pnlMain.Controls.Add(this.lblKeyWordCaption);
            this.pnlMain.Controls.Add(this.btnReload1);
            this.pnlMain.Controls.Add(this.btnConfirm);
            this.pnlMain.Controls.Add(this.cbKeyWord);
            this.pnlMain.Location = new System.Drawing.Point(1, 28);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(400, 177);
            this.pnlMain.TabIndex = 45;
            // 
            // AgreeLinkExchange_SelectKeyWord
            // 
            this.ClientSize = new System.Drawing.Size(402, 206);
            this.Controls.Add(this.pnlMain);
            this.Name = "AgreeLinkExchange_SelectKeyWord";
            this.Text = "Select keyword";
            this.Load += new System.EventHandler(this.AgreeLinkExchange_SelectKeyWord_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private CCWin.SkinControl.SkinButton btnConfirm;
        private CCWin.SkinControl.SkinButton btnReload1;
        private System.Windows.Forms.Label lblKeyWordCaption;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.Label lblSiteCaption;
        private System.Windows.Forms.ComboBox cbKeyWord;
        private System.Windows.Forms.Panel pnlMain;
    }
}
