namespace Lorvarix.LinkExchange.Forms
{
    partial class LinkDataExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
	        this.components = new System.ComponentModel.Container();
	        this.panel2 = new System.Windows.Forms.Panel();
	        this.lblFilePath = new System.Windows.Forms.Label();
	        this.label5 = new System.Windows.Forms.Label();
	        this.btnSelectFile = new CCWin.SkinControl.SkinButton();
	        this.lblTips = new System.Windows.Forms.Label();
	        this.pbProgress = new CCWin.SkinControl.SkinProgressBar();
	        this.label6 = new System.Windows.Forms.Label();
	        this.btnCancel = new CCWin.SkinControl.SkinButton();
	        this.btnExport = new CCWin.SkinControl.SkinButton();
	        this.toolTip1 = new CCWin.SkinToolTip(this.components);
	        this.panel2.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // panel2
	        // 
	        this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	            | System.Windows.Forms.AnchorStyles.Left)));
	        this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
	        this.panel2.Controls.Add(this.lblFilePath);
	        this.panel2.Controls.Add(this.label5);
	        this.panel2.Controls.Add(this.btnSelectFile);
	        this.panel2.Controls.Add(this.lblTips);
	        this.panel2.Controls.Add(this.pbProgress);
	        this.panel2.Controls.Add(this.label6);
	        this.panel2.Controls.Add(this.btnCancel);
	        this.panel2.Controls.Add(this.btnExport);
	        this.panel2.Location = new System.Drawing.Point(1, 28);
	        this.panel2.Name = "panel2";
	        this.panel2.Size = new System.Drawing.Size(482, 151);
	        this.panel2.TabIndex = 56;
	        // 
	        // lblFilePath
	        // 
	        this.lblFilePath.AutoSize = true;
	        this.lblFilePath.ForeColor = System.Drawing.SystemColors.WindowFrame;
	        this.lblFilePath.Location = new System.Drawing.Point(139, 21);
	        this.lblFilePath.Name = "lblFilePath";
	        this.lblFilePath.Size = new System.Drawing.Size(29, 12);
	        this.lblFilePath.TabIndex = 119;
	        this.lblFilePath.Text = "我的";
	        // 
	        // label5
	        // 
	        this.label5.AutoSize = true;
	        this.label5.ForeColor = System.Drawing.SystemColors.WindowFrame;
	        this.label5.Location = new System.Drawing.Point(139, 50);
	        this.label5.Name = "label5";
	        this.label5.Size = new System.Drawing.Size(197, 12);
	        this.label5.TabIndex = 118;
	        this.label5.Text = "2、导出大约需要消耗2000个点数";
	        // 
	        // btnSelectFile
	        // 
	        this.btnSelectFile.ControlState = CCWin.SkinClass.ControlState.Normal;
	        this.btnSelectFile.DownBack = null;
	        this.btnSelectFile.Location = new System.Drawing.Point(177, 16);
	        this.btnSelectFile.MouseBack = null;
	        this.btnSelectFile.Name = "btnSelectFile";
	        this.btnSelectFile.NormlBack = null;
	        this.btnSelectFile.Size = new System.Drawing.Size(75, 23);
	        this.btnSelectFile.TabIndex = 117;
	        this.btnSelectFile.Text = "...";
	        this.btnSelectFile.UseVisualStyleBackColor = true;
	        this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
	        // 
	        // lblTips
	        // 
	        this.lblTips.AutoSize = true;
	        this.lblTips.ForeColor = System.Drawing.SystemColors.WindowFrame;
	        this.lblTips.Location = new System.Drawing.Point(9, 115);
	        this.lblTips.Name = "lblTips";
	        this.lblTips.Size = new System.Drawing.Size(59, 12);
	        this.lblTips.TabIndex = 116;
	        this.lblTips.Text = "进度提示";
	        this.lblTips.Visible = false;
	        // 
	        // pbProgress
	        // 
	        this.pbProgress.Back = null;
	        this.pbProgress.BarBack = null;
	        this.pbProgress.ForeColor = System.Drawing.SystemColors.ControlText;
	        this.pbProgress.Location = new System.Drawing.Point(71, 110);
	        this.pbProgress.Name = "pbProgress";
	        this.pbProgress.Size = new System.Drawing.Size(403, 23);
	        this.pbProgress.TabIndex = 115;
	        this.pbProgress.Visible = false;                
	        // 
	        // label6
	        // 
	        this.label6.AutoSize = true;
	        this.label6.Location = new System.Drawing.Point(68, 21);
	        this.label6.Name = "label6";
	        this.label6.Size = new System.Drawing.Size(65, 12);
	        this.label6.TabIndex = 51;
	        this.label6.Text = "1、导出到：";
	        // 
	        // btnCancel
	        // 
	        this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
	        this.btnCancel.DownBack = null;
	        this.btnCancel.Location = new System.Drawing.Point(266, 75);
	        this.btnCancel.MouseBack = null;
	        this.btnCancel.Name = "btnCancel";
	        this.btnCancel.NormlBack = null;
	        this.btnCancel.Size = new System.Drawing.Size(75, 23);
	        this.btnCancel.TabIndex = 52;
	        this.btnCancel.Text = "取消";
	        this.btnCancel.UseVisualStyleBackColor = true;
	        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
	        // 
	        // btnExport
	        // 
	        this.btnExport.ControlState = CCWin.SkinClass.ControlState.Normal;
	        this.btnExport.DownBack = null;
	        this.btnExport.Location = new System.Drawing.Point(142, 75);
	        this.btnExport.MouseBack = null;
	        this.btnExport.Name = "btnExport";
	        this.btnExport.NormlBack = null;
	        this.btnExport.Size = new System.Drawing.Size(75, 23);
	        this.btnExport.TabIndex = 53;
	        this.btnExport.Text = "导出";
	        this.btnExport.UseVisualStyleBackColor = true;
	        this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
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
	        this.Controls.Add(this.panel2);
	        this.Name = "LinkDataExport";
	        this.Text = "数据导出";
	        this.Load += new System.EventHandler(this.frmUserManage_Load);
	        this.panel2.ResumeLayout(false);
	        this.panel2.PerformLayout();
	        this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnExport;
        private CCWin.SkinControl.SkinProgressBar pbProgress;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Panel panel2;
        private CCWin.SkinControl.SkinButton btnSelectFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private CCWin.SkinToolTip toolTip1;

        private string filePath;
        private int totalCount;
        public delegate void ShowProgressDelegate(int totalNum);
    }

}
