namespace Lorvarix.LinkExchange.Forms
{
    partial class LinkDataExport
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelectPath = new CCWin.SkinControl.SkinButton();
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar1 = new CCWin.SkinControl.SkinProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new CCWin.SkinControl.SkinButton();
            this.btnExportData = new CCWin.SkinControl.SkinButton();
            this.toolTip1 = new CCWin.SkinToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnSelectPath);
            this.panel1.Controls.Add(this.lblProgress);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnExportData);
            this.panel1.Location = new System.Drawing.Point(1, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(482, 151);
            this.panel1.TabIndex = 56;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.lblDescription.Location = new System.Drawing.Point(139, 21);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(29, 12);
            this.lblDescription.TabIndex = 119;
            this.lblDescription.Text = "点击";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.label2.Location = new System.Drawing.Point(139, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(197, 12);
            this.label2.TabIndex = 118;
            this.label2.Text = "导出的文件为Excel格式（.xlsx）";
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectPath.DownBack = null;
            this.btnSelectPath.Location = new System.Drawing.Point(177, 16);
            this.btnSelectPath.MouseBack = null;
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.NormlBack = null;
            this.btnSelectPath.Size = new System.Drawing.Size(75, 23);
            this.btnSelectPath.TabIndex = 117;
            this.btnSelectPath.Text = "选择保存位置";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new System.EventHandler(this.BtnSelectPath_Click);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.lblProgress.Location = new System.Drawing.Point(9, 115);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(59, 12);
            this.lblProgress.TabIndex = 116;
            this.lblProgress.Text = "导出进度：";
            this.lblProgress.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Back = null;
            this.progressBar1.BarBack = null;
            this.progressBar1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressBar1.Location = new System.Drawing.Point(71, 110);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(403, 23);
            this.progressBar1.TabIndex = 115;
            this.progressBar1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "保存位置：";
            // 
            // btnClose
            // 
            this.btnClose.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClose.DownBack = null;
            this.btnClose.Location = new System.Drawing.Point(266, 75);
            this.btnClose.MouseBack = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = null;
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 52;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnExportData
            // 
            this.btnExportData.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnExportData.DownBack = null;
            this.btnExportData.Location = new System.Drawing.Point(142, 75);
            this.btnExportData.MouseBack = null;
            this.btnExportData.Name = "btnExportData";
            this.btnExportData.NormlBack = null;
            this.btnExportData.Size = new System.Drawing.Size(75, 23);
            this.btnExportData.TabIndex = 53;
            this.btnExportData.Text = "导出";
            this.btnExportData.UseVisualStyleBackColor = true;
            this.btnExportData.Click += new System.EventHandler(this.BtnExportData_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 800;
            // 
            // LinkDataExport
            // 
            this.ClientSize = new System.Drawing.Size(484, 180);
            this.Controls.Add(this.panel1);
            this.Name = "LinkDataExport";
            this.Text = "导出数据";
            this.Load += new System.EventHandler(this.LinkDataExport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private CCWin.SkinControl.SkinButton btnClose;
        private CCWin.SkinControl.SkinButton btnExportData;
        private System.Windows.Forms.Label lblProgress;
        private CCWin.SkinControl.SkinProgressBar progressBar1;
        private CCWin.SkinControl.SkinButton btnSelectPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDescription;
        private CCWin.SkinToolTip toolTip1;
    }
}
