namespace Lorvarix.LinkExchange.Forms.Exchange
{
    partial class BatchApply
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.lbUrlList = new System.Windows.Forms.ListBox();
            this.trycount = new System.Windows.Forms.Label();
            this.lblSelectUrl = new System.Windows.Forms.Label();
            this.cmbSelectUrl = new System.Windows.Forms.ComboBox();
            this.btnAllApply = new CCWin.SkinControl.SkinButton();
            this.lblSelectKw = new System.Windows.Forms.Label();
            this.cmbSelectKw = new System.Windows.Forms.ComboBox();
            this.btnClose = new CCWin.SkinControl.SkinButton();
            this.lineSetting = new System.Windows.Forms.Label();
            this.lineList = new System.Windows.Forms.Label();
            this.lblSetting = new System.Windows.Forms.Label();
            this.lblList = new System.Windows.Forms.Label();
            this.lineInfo = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.loadingCircle1 = new CNPOPSOFT.Controls.LoadingCircle();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lbUrlList);
            this.panel1.Controls.Add(this.trycount);
            this.panel1.Controls.Add(this.lblSelectUrl);
            this.panel1.Controls.Add(this.cmbSelectUrl);
            this.panel1.Controls.Add(this.btnAllApply);
            this.panel1.Controls.Add(this.lblSelectKw);
            this.panel1.Controls.Add(this.cmbSelectKw);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.lineSetting);
            this.panel1.Controls.Add(this.lineList);
            this.panel1.Controls.Add(this.lblSetting);
            this.panel1.Controls.Add(this.lblList);
            this.panel1.Controls.Add(this.lineInfo);
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Controls.Add(this.loadingCircle1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 468);
            this.panel1.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = null;
            this.btnCancel.Location = new System.Drawing.Point(75, 47);
            this.btnCancel.MouseBack = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = null;
            this.btnCancel.Size = new System.Drawing.Size(67, 23);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "删除";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbUrlList
            // 
            this.lbUrlList.FormattingEnabled = true;
            this.lbUrlList.ItemHeight = 17;
            this.lbUrlList.Location = new System.Drawing.Point(16, 77);
            this.lbUrlList.Name = "lbUrlList";
            this.lbUrlList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbUrlList.Size = new System.Drawing.Size(563, 293);
            this.lbUrlList.TabIndex = 41;
            // 
            // trycount
            // 
            this.trycount.AutoSize = true;
            this.trycount.Location = new System.Drawing.Point(11, 27);
            this.trycount.Name = "trycount";
            this.trycount.Size = new System.Drawing.Size(282, 17);
            this.trycount.TabIndex = 29;
            this.trycount.Text = "今日最多可申请{0}次，剩余{1}次";
            // 
            // lblSelectUrl
            // 
            this.lblSelectUrl.Location = new System.Drawing.Point(11, 402);
            this.lblSelectUrl.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.lblSelectUrl.Name = "lblSelectUrl";
            this.lblSelectUrl.Size = new System.Drawing.Size(70, 23);
            this.lblSelectUrl.TabIndex = 28;
            this.lblSelectUrl.Text = "申请网址：";
            this.lblSelectUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSelectUrl
            // 
            this.cmbSelectUrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectUrl.FormattingEnabled = true;
            this.cmbSelectUrl.Location = new System.Drawing.Point(87, 402);
            this.cmbSelectUrl.Name = "cmbSelectUrl";
            this.cmbSelectUrl.Size = new System.Drawing.Size(350, 25);
            this.cmbSelectUrl.TabIndex = 24;
            // 
            // btnAllApply
            // 
            this.btnAllApply.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAllApply.DownBack = null;
            this.btnAllApply.Location = new System.Drawing.Point(443, 402);
            this.btnAllApply.MouseBack = null;
            this.btnAllApply.Name = "btnAllApply";
            this.btnAllApply.NormlBack = null;
            this.btnAllApply.Size = new System.Drawing.Size(75, 23);
            this.btnAllApply.TabIndex = 27;
            this.btnAllApply.Text = "批量申请";
            this.btnAllApply.UseVisualStyleBackColor = false;
            this.btnAllApply.Click += new System.EventHandler(this.btnALLApply_Click);
            // 
            // lblSelectKw
            // 
            this.lblSelectKw.Location = new System.Drawing.Point(11, 431);
            this.lblSelectKw.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.lblSelectKw.Name = "lblSelectKw";
            this.lblSelectKw.Size = new System.Drawing.Size(70, 23);
            this.lblSelectKw.TabIndex = 23;
            this.lblSelectKw.Text = "申请关键词：";
            this.lblSelectKw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSelectKw
            // 
            this.cmbSelectKw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectKw.FormattingEnabled = true;
            this.cmbSelectKw.Location = new System.Drawing.Point(87, 431);
            this.cmbSelectKw.Name = "cmbSelectKw";
            this.cmbSelectKw.Size = new System.Drawing.Size(350, 25);
            this.cmbSelectKw.TabIndex = 25;
            // 
            // btnClose
            // 
            this.btnClose.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.DownBack = null;
            this.btnClose.Location = new System.Drawing.Point(443, 431);
            this.btnClose.MouseBack = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = null;
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // lineSetting
            // 
            this.lineSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineSetting.Location = new System.Drawing.Point(74, 382);
            this.lineSetting.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lineSetting.Name = "lineSetting";
            this.lineSetting.Size = new System.Drawing.Size(508, 2);
            this.lineSetting.TabIndex = 17;
            // 
            // lineList
            // 
            this.lineList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineList.Location = new System.Drawing.Point(152, 60);
            this.lineList.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lineList.Name = "lineList";
            this.lineList.Size = new System.Drawing.Size(430, 2);
            this.lineList.TabIndex = 16;
            // 
            // lblSetting
            // 
            this.lblSetting.AutoSize = true;
            this.lblSetting.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSetting.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblSetting.Location = new System.Drawing.Point(11, 374);
            this.lblSetting.Margin = new System.Windows.Forms.Padding(20, 0, 3, 10);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(56, 17);
            this.lblSetting.TabIndex = 15;
            this.lblSetting.Text = "申请设置";
            // 
            // lblList
            // 
            this.lblList.AutoSize = true;
            this.lblList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblList.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblList.Location = new System.Drawing.Point(11, 51);
            this.lblList.Margin = new System.Windows.Forms.Padding(20, 0, 3, 10);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(56, 17);
            this.lblList.TabIndex = 14;
            this.lblList.Text = "网站列表";
            // 
            // lineInfo
            // 
            this.lineInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineInfo.Location = new System.Drawing.Point(74, 15);
            this.lineInfo.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lineInfo.Name = "lineInfo";
            this.lineInfo.Size = new System.Drawing.Size(508, 2);
            this.lineInfo.TabIndex = 2;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblInfo.Location = new System.Drawing.Point(11, 7);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(20, 0, 3, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(56, 17);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "申请信息";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.Color = System.Drawing.SystemColors.Highlight;
            this.loadingCircle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingCircle1.InnerCircleRadius = 8;
            this.loadingCircle1.Location = new System.Drawing.Point(0, 0);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.OuterCircleRadius = 10;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(592, 468);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.TabIndex = 43;
            this.loadingCircle1.Text = "loadingCircle1";
            this.loadingCircle1.Visible = false;
            // 
            // BatchApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "BatchApply";
            this.Text = "批量申请";
            this.Load += new System.EventHandler(this.BatchApply_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lineInfo;
        private System.Windows.Forms.Label lineSetting;
        private System.Windows.Forms.Label lineList;
        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.Label lblList;
        private System.Windows.Forms.Label lblSelectUrl;
        private System.Windows.Forms.ComboBox cmbSelectUrl;
        private CCWin.SkinControl.SkinButton btnAllApply;
        private System.Windows.Forms.Label lblSelectKw;
        private System.Windows.Forms.ComboBox cmbSelectKw;
        private CCWin.SkinControl.SkinButton btnClose;
        private System.Windows.Forms.Label trycount;
        private System.Windows.Forms.ListBox lbUrlList;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CNPOPSOFT.Controls.LoadingCircle loadingCircle1;
    }
}
