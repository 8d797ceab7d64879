namespace Lorvarix.LinkExchange.Forms
{
    partial class LinkMonitorSiteBatAdd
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.containerPanel = new System.Windows.Forms.Panel();
            this.loadingCircle1 = new CNPOPSOFT.Controls.LoadingCircle();
            this.linkUrlAdd = new CCWin.SkinControl.SkinButton();
            this.lblCheckUrl = new System.Windows.Forms.Label();
            this.txtLinkUrl = new System.Windows.Forms.TextBox();
            this.lblTipInfo = new System.Windows.Forms.Label();
            this.txt_anchorText = new System.Windows.Forms.TextBox();
            this.btnAdd = new CCWin.SkinControl.SkinButton();
            this.comboGroup = new System.Windows.Forms.ComboBox();
            this.btnAddGroup = new CCWin.SkinControl.SkinButton();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.chk_includeNoFollow = new System.Windows.Forms.CheckBox();
            this.containerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerPanel
            // 
            this.containerPanel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.containerPanel.Controls.Add(this.chk_includeNoFollow);
            this.containerPanel.Controls.Add(this.loadingCircle1);
            this.containerPanel.Controls.Add(this.linkUrlAdd);
            this.containerPanel.Controls.Add(this.lblCheckUrl);
            this.containerPanel.Controls.Add(this.txtLinkUrl);
            this.containerPanel.Controls.Add(this.lblTipInfo);
            this.containerPanel.Controls.Add(this.txt_anchorText);
            this.containerPanel.Controls.Add(this.btnAdd);
            this.containerPanel.Controls.Add(this.comboGroup);
            this.containerPanel.Controls.Add(this.btnAddGroup);
            this.containerPanel.Controls.Add(this.lblGroupName);
            this.containerPanel.Location = new System.Drawing.Point(1, 28);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Padding = new System.Windows.Forms.Padding(10, 15, 10, 10);
            this.containerPanel.Size = new System.Drawing.Size(578, 390);
            this.containerPanel.TabIndex = 0;
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.Color = System.Drawing.SystemColors.Highlight;
            this.loadingCircle1.InnerCircleRadius = 8;
            this.loadingCircle1.Location = new System.Drawing.Point(16, 70);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.OuterCircleRadius = 10;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(543, 268);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.TabIndex = 6;
            this.loadingCircle1.Text = "loadingCircle1";
            this.loadingCircle1.Visible = false;
            // 
            // linkUrlAdd
            // 
            this.linkUrlAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.linkUrlAdd.DownBack = null;
            this.linkUrlAdd.Location = new System.Drawing.Point(319, 40);
            this.linkUrlAdd.MouseBack = null;
            this.linkUrlAdd.Name = "linkUrlAdd";
            this.linkUrlAdd.NormlBack = null;
            this.linkUrlAdd.Size = new System.Drawing.Size(98, 23);
            this.linkUrlAdd.TabIndex = 5;
            this.linkUrlAdd.Text = "智能添加";
            this.linkUrlAdd.UseVisualStyleBackColor = true;
            this.linkUrlAdd.Click += new System.EventHandler(this.linkUrlAdd_Click);
            // 
            // lblCheckUrl
            // 
            this.lblCheckUrl.Location = new System.Drawing.Point(16, 41);
            this.lblCheckUrl.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblCheckUrl.Name = "lblCheckUrl";
            this.lblCheckUrl.Size = new System.Drawing.Size(68, 23);
            this.lblCheckUrl.TabIndex = 3;
            this.lblCheckUrl.Text = "网址地址：";
            this.lblCheckUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLinkUrl
            // 
            this.txtLinkUrl.Location = new System.Drawing.Point(86, 41);
            this.txtLinkUrl.Name = "txtLinkUrl";
            this.txtLinkUrl.Size = new System.Drawing.Size(227, 23);
            this.txtLinkUrl.TabIndex = 4;
            this.txtLinkUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLinkUrl_KeyDown);
            // 
            // lblTipInfo
            // 
            this.lblTipInfo.AutoSize = true;
            this.lblTipInfo.Location = new System.Drawing.Point(13, 369);
            this.lblTipInfo.Name = "lblTipInfo";
            this.lblTipInfo.Size = new System.Drawing.Size(32, 17);
            this.lblTipInfo.TabIndex = 9;
            this.lblTipInfo.Text = "提示";
            // 
            // txt_anchorText
            // 
            this.txt_anchorText.Location = new System.Drawing.Point(15, 69);
            this.txt_anchorText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_anchorText.Multiline = true;
            this.txt_anchorText.Name = "txt_anchorText";
            this.txt_anchorText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_anchorText.Size = new System.Drawing.Size(545, 270);
            this.txt_anchorText.TabIndex = 7;
            // 
            // btnAdd
            // 
            this.btnAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAdd.DownBack = null;
            this.btnAdd.Location = new System.Drawing.Point(252, 345);
            this.btnAdd.MouseBack = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormlBack = null;
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "添加网址";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // comboGroup
            // 
            this.comboGroup.ItemHeight = 17;
            this.comboGroup.Location = new System.Drawing.Point(86, 11);
            this.comboGroup.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.comboGroup.Name = "comboGroup";
            this.comboGroup.Size = new System.Drawing.Size(101, 25);
            this.comboGroup.TabIndex = 1;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAddGroup.DownBack = null;
            this.btnAddGroup.Location = new System.Drawing.Point(193, 11);
            this.btnAddGroup.MouseBack = null;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.NormlBack = null;
            this.btnAddGroup.Size = new System.Drawing.Size(75, 23);
            this.btnAddGroup.TabIndex = 2;
            this.btnAddGroup.Text = "添加分组";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // lblGroupName
            // 
            this.lblGroupName.Location = new System.Drawing.Point(16, 12);
            this.lblGroupName.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(68, 23);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "网址分组：";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chk_includeNoFollow
            // 
            this.chk_includeNoFollow.AutoSize = true;
            this.chk_includeNoFollow.Checked = true;
            this.chk_includeNoFollow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_includeNoFollow.Location = new System.Drawing.Point(423, 42);
            this.chk_includeNoFollow.Name = "chk_includeNoFollow";
            this.chk_includeNoFollow.Size = new System.Drawing.Size(75, 21);
            this.chk_includeNoFollow.TabIndex = 10;
            this.chk_includeNoFollow.Text = "包含Nf标记";
            this.chk_includeNoFollow.UseVisualStyleBackColor = true;
            // 
            // LinkMonitorSiteBatAdd
            // 
            this.ClientSize = new System.Drawing.Size(580, 419);
            this.Controls.Add(this.containerPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "LinkMonitorSiteBatAdd";
            this.Text = "爱链监控-批量添加地址";
            this.Load += new System.EventHandler(this.LinkMonitorSiteBatAdd_Load);
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel containerPanel;
        private System.Windows.Forms.ComboBox comboGroup;
        private CCWin.SkinControl.SkinButton btnAddGroup;
        private System.Windows.Forms.Label lblGroupName;
        private CCWin.SkinControl.SkinButton btnAdd;
        private System.Windows.Forms.TextBox txt_anchorText;
        private System.Windows.Forms.Label lblTipInfo;
        private CCWin.SkinControl.SkinButton linkUrlAdd;
        private System.Windows.Forms.Label lblCheckUrl;
        private System.Windows.Forms.TextBox txtLinkUrl;
        private CNPOPSOFT.Controls.LoadingCircle loadingCircle1;
        private System.Windows.Forms.CheckBox chk_includeNoFollow;
    }
}
