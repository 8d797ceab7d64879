using Lorvarix.Data.Model;

namespace Lorvarix.LinkExchange.Forms
{
    partial class frmApplyForExchange
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmApplyForExchange));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSiteUrls = new System.Windows.Forms.ComboBox();
            this.reqSite = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.txbKeyWords = new System.Windows.Forms.TextBox();
            this.lbHidden = new System.Windows.Forms.Label();
            this.txbSiteUrl = new System.Windows.Forms.TextBox();
            this.btnApply = new CCWin.SkinControl.SkinButton();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.loadingCircle1 = new CNPOPSOFT.Controls.LoadingCircle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.SetFlowBreak(this.linkLabel2, true);
            this.flowLayoutPanel1.SetFlowBreak(this.reqSite, true);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 75);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(395, 99);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkLabel2.AutoEllipsis = true;
            this.linkLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.linkLabel2.LinkArea = new System.Windows.Forms.LinkArea(0, 4);
            this.linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabel2.Location = new System.Drawing.Point(131, 3);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(244, 25);
            this.linkLabel2.TabIndex = 4;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "    然后加入网站地址，编辑一句简介，过一段时间就可以被收录出来了";
            this.linkLabel2.UseCompatibleTextRendering = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.localhostClick);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoEllipsis = true;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(3, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "申请站点";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSiteUrls
            // 
            this.cbSiteUrls.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbSiteUrls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSiteUrls.FormattingEnabled = true;
            this.cbSiteUrls.ItemHeight = 16;
            this.cbSiteUrls.Location = new System.Drawing.Point(3, 230);
            this.cbSiteUrls.Name = "cbSiteUrls";
            this.cbSiteUrls.Size = new System.Drawing.Size(395, 24);
            this.cbSiteUrls.TabIndex = 6;
            this.cbSiteUrls.SelectedIndexChanged += new System.EventHandler(this.cbSiteUrls_SelectedIndexChanged);
            // 
            // reqSite
            // 
            this.reqSite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.reqSite.AutoEllipsis = true;
            this.reqSite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.reqSite.LinkArea = new System.Windows.Forms.LinkArea(0, 2);
            this.reqSite.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.reqSite.Location = new System.Drawing.Point(3, 33);
            this.reqSite.Name = "reqSite";
            this.reqSite.Size = new System.Drawing.Size(172, 25);
            this.reqSite.TabIndex = 3;
            this.reqSite.TabStop = true;
            this.reqSite.Text = "点击前往申请站点";
            this.reqSite.UseCompatibleTextRendering = true;
            this.reqSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.reqSite_LinkClicked);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoEllipsis = true;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(3, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "确定排名词";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbUrl
            // 
            this.tbUrl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbUrl.Location = new System.Drawing.Point(3, 57);
            this.tbUrl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.ReadOnly = true;
            this.tbUrl.Size = new System.Drawing.Size(395, 26);
            this.tbUrl.TabIndex = 3;
            this.tbUrl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbUrl_KeyUp);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(3, 87);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(146, 16);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "网站没有通过审核？";
            this.linkLabel1.UseCompatibleTextRendering = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txbKeyWords
            // 
            this.txbKeyWords.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txbKeyWords.Location = new System.Drawing.Point(3, 54);
            this.txbKeyWords.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            this.txbKeyWords.Name = "txbKeyWords";
            this.txbKeyWords.Size = new System.Drawing.Size(395, 26);
            this.txbKeyWords.TabIndex = 3;
            // 
            // lbHidden
            // 
            this.lbHidden.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbHidden.Location = new System.Drawing.Point(0, 0);
            this.lbHidden.Name = "lbHidden";
            this.lbHidden.TabIndex = 2;
            this.lbHidden.Text = "本站点";
            this.lbHidden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbSiteUrl
            // 
            this.txbSiteUrl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txbSiteUrl.Enabled = false;
            this.txbSiteUrl.Location = new System.Drawing.Point(3, 62);
            this.txbSiteUrl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            this.txbSiteUrl.Name = "txbSiteUrl";
            this.txbSiteUrl.ReadOnly = true;
            this.txbSiteUrl.Size = new System.Drawing.Size(395, 26);
            this.txbSiteUrl.TabIndex = 3;
            this.txbSiteUrl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txaSiteUrl_KeyUp);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.Location = new System.Drawing.Point(225, 5);
            this.btnApply.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(95, 35);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "提交申请";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(333, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
            this.loadingCircle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.loadingCircle1.Color = System.Drawing.SystemColors.Highlight;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(0, 41);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(455, 52);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = CNPOPSOFT.Controls.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 7;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.OwnerDraw = true;
            // 
            // frmApplyForExchange
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(439, 300);
            this.Controls.Add(this.loadingCircle1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "frmApplyForExchange";
            this.Load += new System.EventHandler(this.frmApplyForExchange_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lbHidden;
        private System.Windows.Forms.TextBox txbSiteUrl;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnApply;
        private System.Windows.Forms.TextBox txbKeyWords;
        private System.Windows.Forms.LinkLabel reqSite;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbSiteUrls;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private CNPOPSOFT.Controls.LoadingCircle loadingCircle1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox tbUrl;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
