namespace Lorvarix.LinkExchange.Forms
{
    partial class PostBug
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
            this.m_panel_body = new System.Windows.Forms.Panel();
            this.lbl_content_required = new System.Windows.Forms.Label();
            this.txt_content = new System.Windows.Forms.TextBox();
            this.lbl_title_required = new System.Windows.Forms.Label();
            this.txt_title = new System.Windows.Forms.TextBox();
            this.lbl_content = new System.Windows.Forms.Label();
            this.lbl_title = new System.Windows.Forms.Label();
            this.m_btn_cancel = new CCWin.SkinControl.SkinButton();
            this.m_btn_ok = new CCWin.SkinControl.SkinButton();
            this.m_panel_body.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panel_body
            // 
            this.m_panel_body.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.m_panel_body.Controls.Add(this.lbl_content_required);
            this.m_panel_body.Controls.Add(this.txt_content);
            this.m_panel_body.Controls.Add(this.lbl_title_required);
            this.m_panel_body.Controls.Add(this.txt_title);
            this.m_panel_body.Controls.Add(this.lbl_content);
            this.m_panel_body.Controls.Add(this.lbl_title);
            this.m_panel_body.Controls.Add(this.m_btn_cancel);
            this.m_panel_body.Controls.Add(this.m_btn_ok);
            this.m_panel_body.Location = new System.Drawing.Point(1, 28);
            this.m_panel_body.Name = "m_panel_body";
            this.m_panel_body.Size = new System.Drawing.Size(517, 247);
            this.m_panel_body.TabIndex = 0;
            // 
            // lbl_content_required
            // 
            this.lbl_content_required.AutoSize = true;
            this.lbl_content_required.ForeColor = System.Drawing.Color.Red;
            this.lbl_content_required.Location = new System.Drawing.Point(466, 112);
            this.lbl_content_required.Name = "lbl_content_required";
            this.lbl_content_required.Size = new System.Drawing.Size(13, 17);
            this.lbl_content_required.TabIndex = 201;
            this.lbl_content_required.Text = "";
            // 
            // txt_content
            // 
            this.txt_content.Location = new System.Drawing.Point(122, 58);
            this.txt_content.Multiline = true;
            this.txt_content.Name = "txt_content";
            this.txt_content.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_content.Size = new System.Drawing.Size(340, 123);
            this.txt_content.TabIndex = 200;
            this.txt_content.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_title_KeyDown);
            // 
            // lbl_title_required
            // 
            this.lbl_title_required.AutoSize = true;
            this.lbl_title_required.ForeColor = System.Drawing.Color.Red;
            this.lbl_title_required.Location = new System.Drawing.Point(466, 25);
            this.lbl_title_required.Name = "lbl_title_required";
            this.lbl_title_required.Size = new System.Drawing.Size(13, 17);
            this.lbl_title_required.TabIndex = 199;
            this.lbl_title_required.Text = "";
            // 
            // txt_title
            // 
            this.txt_title.Location = new System.Drawing.Point(122, 19);
            this.txt_title.Name = "txt_title";
            this.txt_title.Size = new System.Drawing.Size(340, 23);
            this.txt_title.TabIndex = 198;
            // 
            // lbl_content
            // 
            this.lbl_content.AutoSize = true;
            this.lbl_content.Location = new System.Drawing.Point(38, 57);
            this.lbl_content.Name = "lbl_content";
            this.lbl_content.Size = new System.Drawing.Size(79, 17);
            this.lbl_content.TabIndex = 40;
            this.lbl_content.Text = "";
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Location = new System.Drawing.Point(57, 22);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(60, 17);
            this.lbl_title.TabIndex = 39;
            this.lbl_title.Text = "";
            // 
            // m_btn_cancel
            // 
            this.m_btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btn_cancel.DownBack = null;
            this.m_btn_cancel.Location = new System.Drawing.Point(302, 198);
            this.m_btn_cancel.MouseBack = null;
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_btn_cancel.NormlBack = null;
            this.m_btn_cancel.Size = new System.Drawing.Size(82, 32);
            this.m_btn_cancel.TabIndex = 38;
            this.m_btn_cancel.Text = "";
            this.m_btn_cancel.Click += new System.EventHandler(this.m_btn_cancel_Click);
            // 
            // m_btn_ok
            // 
            this.m_btn_ok.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btn_ok.DownBack = null;
            this.m_btn_ok.Location = new System.Drawing.Point(133, 198);
            this.m_btn_ok.MouseBack = null;
            this.m_btn_ok.Name = "m_btn_ok";
            this.m_btn_ok.NormlBack = null;
            this.m_btn_ok.Size = new System.Drawing.Size(82, 32);
            this.m_btn_ok.TabIndex = 37;
            this.m_btn_ok.Text = "";
            this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
            // 
            // PostBug
            // 
            this.ClientSize = new System.Drawing.Size(519, 276);
            this.Controls.Add(this.m_panel_body);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PostBug";
            this.Text = "";
            this.Load += new System.EventHandler(this.PostBug_Load);
            this.m_panel_body.ResumeLayout(false);
            this.m_panel_body.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel m_panel_body;
        private CCWin.SkinControl.SkinButton m_btn_cancel;
        private CCWin.SkinControl.SkinButton m_btn_ok;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_content;
        private System.Windows.Forms.Label lbl_title_required;
        private System.Windows.Forms.TextBox txt_title;
        private System.Windows.Forms.Label lbl_content_required;
        private System.Windows.Forms.TextBox txt_content;
    }
}
