namespace Lorvarix.LinkExchange.UserControls
{
    partial class SubjectHall
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            LinkExchange.Common.CefBrowserUtil.ReleaseControlResource(); 

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubjectHall));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelQuery = new System.Windows.Forms.Panel();
            this.cbtnQuery = new CCWin.SkinControl.SkinButton();
            this.cboxTabNav = new WinCommon.CommonControl.ComboCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fpHallRow = new System.Windows.Forms.FlowLayoutPanel();
            this.uiData = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.label1 = new System.Windows.Forms.Label();
            this.ucPageControl = new WinControlEx.UcPageControl();
            this.numExchangeType = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new CCWin.SkinControl.SkinButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSiteType = new WinCommon.CommonControl.ComboCheckBox();
            this.DataGridView_UserName = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DataGridView_SiteName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.DataGridView_Baidu_Pc_Friendly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView_Baidu_Weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView_Baidu_Baike = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView_Baidu_Shoulu = new System.Windows.Forms.DataGridViewImageColumn();
            this.DataGridView_Baidu_Rank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView_BackLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView_GooglePR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView_IsOnline = new System.Windows.Forms.DataGridViewImageColumn();
            this.DataGridView_Update = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTip = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.toolTip_Shoulu = new System.Windows.Forms.ToolTip(this.components);
            this.panelQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiData)).BeginInit();
            this.panelTip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelQuery
            // 
            this.panelQuery.BackColor = System.Drawing.Color.White;
            this.panelQuery.Controls.Add(this.btnApply);
            this.panelQuery.Controls.Add(this.label2);
            this.panelQuery.Controls.Add(this.fpHallRow);
            this.panelQuery.Controls.Add(this.cbtnQuery);
            this.panelQuery.Controls.Add(this.cboxTabNav);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuery.Location = new System.Drawing.Point(0, 0);
            this.panelQuery.Name = "panelQuery";
            this.panelQuery.Size = new System.Drawing.Size(937, 58);
            this.panelQuery.TabIndex = 0;
            // 
            // cbtnQuery
            // 
            this.cbtnQuery.ForeColor = System.Drawing.Color.White;
            this.cbtnQuery.BackColor=System.Drawing.Color.Transparent;
            this.cbtnQuery.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbtnQuery.DownBack = ((System.Drawing.Image)(resources.GetObject("cbtnQuery.DownBack")));
            this.cbtnQuery.Location = new System.Drawing.Point(704, 13);
            this.cbtnQuery.MouseBack = ((System.Drawing.Image)(resources.GetObject("cbtnQuery.MouseBack")));
            this.cbtnQuery.Name = "cbtnQuery";
            this.cbtnQuery.NormlBack = ((System.Drawing.Image)(resources.GetObject("cbtnQuery.NormlBack")));
            this.cbtnQuery.Size = new System.Drawing.Size(65, 33);
            this.cbtnQuery.TabIndex = 9;
            this.cbtnQuery.Text = "查询";
            this.cbtnQuery.UseVisualStyleBackColor = true;
            this.cbtnQuery.Click += new System.EventHandler(this.cbtnQuery_Click);
            // 
            // cboxTabNav
            // 
            this.cboxTabNav.CheckBoxes = true;
            this.cboxTabNav.DividerFormat = "";
            this.cboxTabNav.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxTabNav.FormattingEnabled = true;
            Common.StyleHelperManager.ComboCheckBox.SetStyle(this.cboxTabNav);
            this.cboxTabNav.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.cboxTabNav.ItemSeparator = ',';
            this.cboxTabNav.MaxDropDownItems = 10;
            this.cboxTabNav.Location = new System.Drawing.Point(8, 17);
            this.cboxTabNav.Name = "cboxTabNav";
            this.cboxTabNav.CheckBoxes = false;
            this.cboxTabNav.Size = new System.Drawing.Size(311, 26);
            this.cboxTabNav.SourceType = WinCommon.CommonControl.SourceTypeEnum.EditOnly;
            this.cboxTabNav.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxTabNav.TabIndex = 8;
            this.cboxTabNav.ItemHeight = 26;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(325, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(339, 19);
            this.label2.TabIndex = 15;
            this.label2.Text = "STEP1:回车检索或点击【查询】  STEP2: 单击用户名申请互换";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fpHallRow
            // 
            this.fpHallRow.Location = new System.Drawing.Point(325, 34);
            this.fpHallRow.Name = "fpHallRow";
            this.fpHallRow.Size = new System.Drawing.Size(515, 23);
            this.fpHallRow.TabIndex = 16;
            // 
            // uiData
            // 
            this.uiData.AllowUserToAddRows = false;
            this.uiData.AllowUserToDeleteRows = false;
            this.uiData.AllowUserToResizeRows = false;
            this.uiData.AllowUserToResizeColumns = false;
            this.uiData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataGridView_UserName,
            this.DataGridView_SiteName,
            this.DataGridView_Baidu_Pc_Friendly,
            this.DataGridView_Baidu_Weight,
            this.DataGridView_Baidu_Baike,
            this.DataGridView_Baidu_Shoulu,
            this.DataGridView_Baidu_Rank,
            this.DataGridView_BackLink,
            this.DataGridView_GooglePR,
            this.DataGridView_IsOnline,
            this.DataGridView_Update});
            this.uiData.BackgroundColor=System.Drawing.SystemColors.Window;
            //布局策略
            this.uiData.ColumnHeadersDefaultCellStyle = ((System.Windows.Forms.DataGridViewCellStyle)(resources.GetObject("uiData.ColumnHeadersDefaultCellStyle")));
            this.uiData.ColumnHeadersHeight = 50;
            this.uiData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.uiData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.uiData.RowHeadersVisible = false;
            this.uiData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.uiData.MultiSelect=false;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uiData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.uiData.GridColor = System.Drawing.SystemColors.ControlLight;
            //布局策略
            
            this.uiData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiData.Location = new System.Drawing.Point(0, 77);
            this.uiData.Name = "uiData";
            this.uiData.RowHeadersWidth = 20;
            this.uiData.RowTemplate.Height = 40;
            this.uiData.ContextMenuStrip = null;
            this.uiData.Size = new System.Drawing.Size(937, 340);
            this.uiData.TabIndex = 2;
            this.uiData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.uiData_CellFormatting);
            this.uiData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.uiData_CellMouseDown);
            // 
            // numExchangeType
            // 
            this.numExchangeType.Location = new System.Drawing.Point(138, 19);
            this.numExchangeType.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numExchangeType.Name = "numExchangeType";
            this.numExchangeType.Size = new System.Drawing.Size(27, 21);
            this.numExchangeType.TabIndex = 5;
            this.numExchangeType.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.DownBack = ((System.Drawing.Image)(resources.GetObject("btnApply.DownBack")));
            this.btnApply.DrawType= CCWin.SkinClass.DrawStyle.Img;
            this.btnApply.ForeColor = System.Drawing.Color.DarkGray;
            this.btnApply.Location = new System.Drawing.Point(778, 12);
            this.btnApply.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnApply.MouseBack")));
            this.btnApply.Name = "btnApply";
            this.btnApply.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnApply.NormlBack")));
            this.btnApply.Size = new System.Drawing.Size(154, 34);
            this.btnApply.TabIndex = 26;
            this.btnApply.Text = "申请互换";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 14);
            this.label3.TabIndex = 14;
            this.label3.Text = "前台显示个数[0-10]";
            // 
            // cbSiteType
            // 
            this.cbSiteType.CheckBoxes = true;
            this.cbSiteType.DividerFormat = "";
            this.cbSiteType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSiteType.FormattingEnabled = true;
            Common.StyleHelperManager.ComboCheckBox.SetStyle(this.cbSiteType);
            this.cbSiteType.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.cbSiteType.ItemSeparator = ',';
            this.cbSiteType.Location = new System.Drawing.Point(85, 47);
            this.cbSiteType.Name = "cbSiteType";
            this.cbSiteType.CheckBoxes = false;
            this.cbSiteType.Size = new System.Drawing.Size(213, 22); 
            this.cbSiteType.SourceType = WinCommon.CommonControl.SourceTypeEnum.EditOnly;
            this.cbSiteType.TabIndex = 6;
            this.cbSiteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSiteType.ItemHeight = 24;
            // 
            // DataGridView_UserName
            // 
            this.DataGridView_UserName.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DataGridView_UserName.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DataGridView_UserName.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.DataGridView_UserName.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.DataGridView_UserName.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            // 
            // DataGridView_SiteName
            // 
            this.DataGridView_SiteName.ActiveLinkColor = System.Drawing.Color.White;
            this.DataGridView_SiteName.LinkColor = System.Drawing.Color.Red;
            this.DataGridView_SiteName.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DataGridView_SiteName.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DataGridView_SiteName.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.DataGridView_SiteName.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.DataGridView_SiteName.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(134)))), ((int)(((byte)(255)))));
            this.DataGridView_SiteName.TrackVisitedState = false;
            this.DataGridView_Baidu_Pc_Friendly.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataGridView_Baidu_Weight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataGridView_Baidu_Baike.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataGridView_Baidu_Shoulu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataGridView_Baidu_Rank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataGridView_BackLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataGridView_GooglePR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataGridView_IsOnline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataGridView_Update.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelTip
            // 
            this.panelTip.BackColor = System.Drawing.Color.LightGray;
            this.panelTip.Controls.Add(this.lblTip);
            this.panelTip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTip.Location = new System.Drawing.Point(0, 417);
            this.panelTip.Name = "panelTip";
            this.panelTip.Size = new System.Drawing.Size(937, 31);
            this.panelTip.TabIndex = 9;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTip.Location = new System.Drawing.Point(0, 1);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(937, 30);
            this.lblTip.TabIndex = 10;
            this.lblTip.Text = "加载中...";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SubjectHall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiData);
            this.Controls.Add(this.ucPageControl);
            this.Controls.Add(this.panelTip);
            this.Controls.Add(this.panelQuery);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "SubjectHall";
            this.Size = new System.Drawing.Size(937, 448);
            this.panelQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiData)).EndInit();
            this.panelTip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numExchangeType;
        private System.Windows.Forms.Label label2;
        private WinCommon.CommonControl.ComboCheckBox cbSiteType;
        private System.Windows.Forms.FlowLayoutPanel fpHallRow;
        private WinCommon.CommonControl.ComboCheckBox cboxTabNav;
        private WinCommon.CommonControl.DataGridView.DataGridViewEx uiData;
        private WinControlEx.UcPageControl ucPageControl;
        private System.Windows.Forms.DataGridViewButtonColumn DataGridView_UserName;
        private System.Windows.Forms.DataGridViewLinkColumn DataGridView_SiteName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridView_Baidu_Pc_Friendly;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridView_Baidu_Weight;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridView_Baidu_Baike;
        private System.Windows.Forms.DataGridViewImageColumn DataGridView_Baidu_Shoulu;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridView_Baidu_Rank;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridView_BackLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridView_GooglePR;
        private System.Windows.Forms.DataGridViewImageColumn DataGridView_IsOnline;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridView_Update;
        private CCWin.SkinControl.SkinButton cbtnQuery;
        private CCWin.SkinControl.SkinButton btnApply;
        private System.Windows.Forms.Panel panelTip;
        private System.Windows.Forms.ToolTip toolTip_Shoulu;
        private System.Windows.Forms.Label lblTip;
    }
}
