namespace Lorvarix.LinkExchange.UserControls
{
    partial class LnkHall
    {
        #region 组件设计器生成的代码

        /// <summary>  
        /// 设计器支持所需的方法 - 不要修改  
        /// 使用代码编辑器修改此方法的内容。  
        /// </summary>  
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flpFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLinkGroup = new System.Windows.Forms.Label();
            this.ccbLinkGroup = new WinCommon.CommonControl.ComboCheckBox();
            this.lblOnline = new System.Windows.Forms.Label();
            this.cboOnline = new System.Windows.Forms.ComboBox();
            this.cboFriendlyLinks = new System.Windows.Forms.ComboBox();
            this.txtFriendlyLinks = new Lorvarix.LinkExchange.Controls.TextBoxEx();
            this.lblFriendlyLinksUnit = new System.Windows.Forms.Label();
            this.lblPageType = new System.Windows.Forms.Label();
            this.cboPageType = new System.Windows.Forms.ComboBox();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnApply = new CCWin.SkinControl.SkinButton();
            this.lblPr = new System.Windows.Forms.Label();
            this.nudPrFrom = new System.Windows.Forms.NumericUpDown();
            this.lblPrTo = new System.Windows.Forms.Label();
            this.nudPrTo = new System.Windows.Forms.NumericUpDown();
            this.lblOutLinks = new System.Windows.Forms.Label();
            this.txtOutLinksFrom = new Lorvarix.LinkExchange.Controls.TextBoxEx();
            this.lblOutLinksTo = new System.Windows.Forms.Label();
            this.txtOutLinksTo = new Lorvarix.LinkExchange.Controls.TextBoxEx();
            this.lblPolishTop = new System.Windows.Forms.Label();
            this.cboPolishTop = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.cboDomain = new System.Windows.Forms.ComboBox();
            this.cboIndustry = new System.Windows.Forms.ComboBox();
            this.btnGetPr = new CCWin.SkinControl.SkinButton();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.dgvLinks = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.dataGridViewLinkColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewLinkColumn2 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLinkColumn3 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.menuLinks = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.ucPage = new WinControlEx.UcPageControl();
            this.dataGridViewLinkColumn4 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewLinkColumn5 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLinkColumn6 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.flpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinks)).BeginInit();
            this.SuspendLayout();
            // 
            // flpFilter
            // 
            this.flpFilter.Controls.Add(this.lblLinkGroup);
            this.flpFilter.Controls.Add(this.ccbLinkGroup);
            this.flpFilter.Controls.Add(this.lblOnline);
            this.flpFilter.Controls.Add(this.cboOnline);
            this.flpFilter.Controls.Add(this.cboFriendlyLinks);
            this.flpFilter.Controls.Add(this.txtFriendlyLinks);
            this.flpFilter.Controls.Add(this.lblFriendlyLinksUnit);
            this.flpFilter.Controls.Add(this.lblPageType);
            this.flpFilter.Controls.Add(this.cboPageType);
            this.flpFilter.Controls.Add(this.lblKeyword);
            this.flpFilter.Controls.Add(this.txtKeyword);
            this.flpFilter.Controls.Add(this.btnApply);
            this.flpFilter.Controls.Add(this.lblPr);
            this.flpFilter.Controls.Add(this.nudPrFrom);
            this.flpFilter.Controls.Add(this.lblPrTo);
            this.flpFilter.Controls.Add(this.nudPrTo);
            this.flpFilter.Controls.Add(this.lblOutLinks);
            this.flpFilter.Controls.Add(this.txtOutLinksFrom);
            this.flpFilter.Controls.Add(this.lblOutLinksTo);
            this.flpFilter.Controls.Add(this.txtOutLinksTo);
            this.flpFilter.Controls.Add(this.lblPolishTop);
            this.flpFilter.Controls.Add(this.cboPolishTop);
            this.flpFilter.Controls.Add(this.lblExchange);
            this.flpFilter.Controls.Add(this.cboExchange);
            this.flpFilter.Controls.Add(this.cboDomain);
            this.flpFilter.Controls.Add(this.cboIndustry);
            this.flpFilter.Controls.Add(this.btnGetPr);
            this.flpFilter.Controls.Add(this.btnSearch);
            this.flpFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpFilter.Location = new System.Drawing.Point(0, 0);
            this.flpFilter.Name = "flpFilter";
            this.flpFilter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.flpFilter.Size = new System.Drawing.Size(979, 68);
            this.flpFilter.TabIndex = 1;
            // 
            // lblLinkGroup
            // 
            this.lblLinkGroup.Location = new System.Drawing.Point(0, 7);
            this.lblLinkGroup.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblLinkGroup.Name = "lblLinkGroup";
            this.lblLinkGroup.Size = new System.Drawing.Size(70, 23);
            this.lblLinkGroup.TabIndex = 0;
            this.lblLinkGroup.Text = "站群类型：";
            this.lblLinkGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ccbLinkGroup
            // 
            this.ccbLinkGroup.CheckOnClick = true;
            this.ccbLinkGroup.DisplayMember = "Value";
            this.ccbLinkGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbLinkGroup.FormattingEnabled = true;
            this.ccbLinkGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.ccbLinkGroup.Separator = ',';
            this.ccbLinkGroup.Location = new System.Drawing.Point(70, 8);
            this.ccbLinkGroup.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.ccbLinkGroup.MaxDropDownItems = 20;
            this.ccbLinkGroup.Name = "ccbLinkGroup";
            this.ccbLinkGroup.Size = new System.Drawing.Size(100, 22);
            this.ccbLinkGroup.TabIndex = 10;
            // 
            // lblOnline
            // 
            this.lblOnline.Location = new System.Drawing.Point(173, 7);
            this.lblOnline.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblOnline.Name = "lblOnline";
            this.lblOnline.Size = new System.Drawing.Size(75, 23);
            this.lblOnline.TabIndex = 1;
            this.lblOnline.Text = "在线天数：";
            this.lblOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOnline
            // 
            this.cboOnline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOnline.ItemHeight = 12;
            this.cboOnline.Location = new System.Drawing.Point(248, 8);
            this.cboOnline.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cboOnline.Name = "cboOnline";
            this.cboOnline.Size = new System.Drawing.Size(80, 20);
            this.cboOnline.TabIndex = 11;
            // 
            // cboFriendlyLinks
            // 
            this.cboFriendlyLinks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFriendlyLinks.ItemHeight = 12;
            this.cboFriendlyLinks.Location = new System.Drawing.Point(334, 8);
            this.cboFriendlyLinks.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cboFriendlyLinks.Name = "cboFriendlyLinks";
            this.cboFriendlyLinks.Size = new System.Drawing.Size(75, 20);
            this.cboFriendlyLinks.TabIndex = 28;
            // 
            // txtFriendlyLinks
            // 
            this.txtFriendlyLinks.Type = Lorvarix.LinkExchange.Common.TextBoxExDataEnum.Number;
            this.txtFriendlyLinks.Location = new System.Drawing.Point(412, 8);
            this.txtFriendlyLinks.Name = "txtFriendlyLinks";
            this.txtFriendlyLinks.Size = new System.Drawing.Size(47, 21);
            this.txtFriendlyLinks.TabIndex = 12;
            this.txtFriendlyLinks.TipText = "请输入数字";
            this.txtFriendlyLinks.ToolTip = null;
            // 
            // lblFriendlyLinksUnit
            // 
            this.lblFriendlyLinksUnit.Location = new System.Drawing.Point(462, 7);
            this.lblFriendlyLinksUnit.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblFriendlyLinksUnit.Name = "lblFriendlyLinksUnit";
            this.lblFriendlyLinksUnit.Size = new System.Drawing.Size(32, 23);
            this.lblFriendlyLinksUnit.TabIndex = 27;
            this.lblFriendlyLinksUnit.Text = "个";
            this.lblFriendlyLinksUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPageType
            // 
            this.lblPageType.Location = new System.Drawing.Point(494, 7);
            this.lblPageType.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblPageType.Name = "lblPageType";
            this.lblPageType.Size = new System.Drawing.Size(73, 23);
            this.lblPageType.TabIndex = 3;
            this.lblPageType.Text = "链接位置：";
            this.lblPageType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPageType
            // 
            this.cboPageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPageType.ItemHeight = 12;
            this.cboPageType.Location = new System.Drawing.Point(567, 8);
            this.cboPageType.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cboPageType.Name = "cboPageType";
            this.cboPageType.Size = new System.Drawing.Size(80, 20);
            this.cboPageType.TabIndex = 13;
            // 
            // lblKeyword
            // 
            this.lblKeyword.Location = new System.Drawing.Point(650, 7);
            this.lblKeyword.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(80, 23);
            this.lblKeyword.TabIndex = 4;
            this.lblKeyword.Text = "关键字：";
            this.lblKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(730, 8);
            this.txtKeyword.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(150, 21);
            this.txtKeyword.TabIndex = 14;
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyDown);
            // 
            // btnApply
            // 
            this.btnApply.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnApply.DownBack = null;
            this.flpFilter.SetFlowBreak(this.btnApply, true);
            this.btnApply.Location = new System.Drawing.Point(886, 8);
            this.btnApply.MouseBack = null;
            this.btnApply.Name = "btnApply";
            this.btnApply.NormlBack = null;
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 23;
            this.btnApply.Text = "申请交换";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblPr
            // 
            this.lblPr.Location = new System.Drawing.Point(0, 36);
            this.lblPr.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblPr.Name = "lblPr";
            this.lblPr.Size = new System.Drawing.Size(70, 23);
            this.lblPr.TabIndex = 5;
            this.lblPr.Text = "PR：";
            this.lblPr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudPrFrom
            // 
            this.nudPrFrom.Location = new System.Drawing.Point(70, 37);
            this.nudPrFrom.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nudPrFrom.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPrFrom.Name = "nudPrFrom";
            this.nudPrFrom.Size = new System.Drawing.Size(35, 21);
            this.nudPrFrom.TabIndex = 15;
            // 
            // lblPrTo
            // 
            this.lblPrTo.Location = new System.Drawing.Point(111, 36);
            this.lblPrTo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblPrTo.Name = "lblPrTo";
            this.lblPrTo.Size = new System.Drawing.Size(10, 23);
            this.lblPrTo.TabIndex = 25;
            this.lblPrTo.Text = "-";
            this.lblPrTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudPrTo
            // 
            this.nudPrTo.Location = new System.Drawing.Point(127, 37);
            this.nudPrTo.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPrTo.Name = "nudPrTo";
            this.nudPrTo.Size = new System.Drawing.Size(35, 21);
            this.nudPrTo.TabIndex = 16;
            this.nudPrTo.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblOutLinks
            // 
            this.lblOutLinks.Location = new System.Drawing.Point(165, 36);
            this.lblOutLinks.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblOutLinks.Name = "lblOutLinks";
            this.lblOutLinks.Size = new System.Drawing.Size(83, 23);
            this.lblOutLinks.TabIndex = 6;
            this.lblOutLinks.Text = "导出链接：";
            this.lblOutLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOutLinksFrom
            // 
            this.txtOutLinksFrom.Type = Lorvarix.LinkExchange.Common.TextBoxExDataEnum.Number;
            this.txtOutLinksFrom.Location = new System.Drawing.Point(248, 37);
            this.txtOutLinksFrom.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtOutLinksFrom.Name = "txtOutLinksFrom";
            this.txtOutLinksFrom.Size = new System.Drawing.Size(30, 21);
            this.txtOutLinksFrom.TabIndex = 17;
            this.txtOutLinksFrom.Text = "0";
            this.txtOutLinksFrom.TipText = "请输入数字";
            this.txtOutLinksFrom.ToolTip = null;
            // 
            // lblOutLinksTo
            // 
            this.lblOutLinksTo.Location = new System.Drawing.Point(282, 36);
            this.lblOutLinksTo.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.lblOutLinksTo.Name = "lblOutLinksTo";
            this.lblOutLinksTo.Size = new System.Drawing.Size(10, 23);
            this.lblOutLinksTo.TabIndex = 26;
            this.lblOutLinksTo.Text = "-";
            this.lblOutLinksTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtOutLinksTo
            // 
            this.txtOutLinksTo.Type = Lorvarix.LinkExchange.Common.TextBoxExDataEnum.Number;
            this.txtOutLinksTo.Location = new System.Drawing.Point(296, 37);
            this.txtOutLinksTo.Name = "txtOutLinksTo";
            this.txtOutLinksTo.Size = new System.Drawing.Size(30, 21);
            this.txtOutLinksTo.TabIndex = 18;
            this.txtOutLinksTo.Text = "100";
            this.txtOutLinksTo.TipText = "请输入数字";
            this.txtOutLinksTo.ToolTip = null;
            // 
            // lblPolishTop
            // 
            this.lblPolishTop.Location = new System.Drawing.Point(332, 36);
            this.lblPolishTop.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblPolishTop.Name = "lblPolishTop";
            this.lblPolishTop.Size = new System.Drawing.Size(77, 23);
            this.lblPolishTop.TabIndex = 7;
            this.lblPolishTop.Text = "站群等级：";
            this.lblPolishTop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPolishTop
            // 
            this.cboPolishTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPolishTop.ItemHeight = 12;
            this.cboPolishTop.Location = new System.Drawing.Point(409, 37);
            this.cboPolishTop.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cboPolishTop.Name = "cboPolishTop";
            this.cboPolishTop.Size = new System.Drawing.Size(59, 20);
            this.cboPolishTop.TabIndex = 19;
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(471, 36);
            this.lblExchange.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(52, 23);
            this.lblExchange.TabIndex = 9;
            this.lblExchange.Text = "交换量：";
            this.lblExchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.ItemHeight = 12;
            this.cboExchange.Location = new System.Drawing.Point(523, 37);
            this.cboExchange.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(61, 20);
            this.cboExchange.TabIndex = 20;
            // 
            // cboDomain
            // 
            this.cboDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDomain.Location = new System.Drawing.Point(590, 37);
            this.cboDomain.Name = "cboDomain";
            this.cboDomain.Size = new System.Drawing.Size(63, 20);
            this.cboDomain.TabIndex = 29;
            this.cboDomain.SelectedIndexChanged += new System.EventHandler(this.cboDomain_SelectedIndexChanged);
            // 
            // cboIndustry
            // 
            this.cboIndustry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndustry.DropDownWidth = 300;
            this.cboIndustry.ItemHeight = 12;
            this.cboIndustry.Location = new System.Drawing.Point(659, 37);
            this.cboIndustry.Name = "cboIndustry";
            this.cboIndustry.Size = new System.Drawing.Size(146, 20);
            this.cboIndustry.TabIndex = 22;
            this.cboIndustry.SelectedIndexChanged += new System.EventHandler(this.cboIndustry_SelectedIndexChanged);
            // 
            // btnGetPr
            // 
            this.btnGetPr.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnGetPr.DownBack = null;
            this.btnGetPr.Location = new System.Drawing.Point(811, 37);
            this.btnGetPr.MouseBack = null;
            this.btnGetPr.Name = "btnGetPr";
            this.btnGetPr.NormlBack = null;
            this.btnGetPr.Size = new System.Drawing.Size(70, 23);
            this.btnGetPr.TabIndex = 24;
            this.btnGetPr.Text = "获取PR";
            this.btnGetPr.UseVisualStyleBackColor = true;
            this.btnGetPr.Click += new System.EventHandler(this.btnGetPr_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.btnSearch.Location = new System.Drawing.Point(887, 37);
            this.btnSearch.MouseBack = null;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormlBack = null;
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 30;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvLinks
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.dgvLinks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLinks.BackgroundColor = System.Drawing.Color.White;
            this.dgvLinks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvLinks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLinks.ColumnHeadersHeight = 32;
            this.dgvLinks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLinkColumn1,
            this.dataGridViewLinkColumn2,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewLinkColumn3,
            this.dataGridViewCheckBoxColumn1});
            this.dgvLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLinks.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvLinks.Location = new System.Drawing.Point(0, 68);
            this.dgvLinks.Name = "dgvLinks";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvLinks.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLinks.RowTemplate.ContextMenuStrip = this.menuLinks;
            this.dgvLinks.Size = new System.Drawing.Size(979, 464);
            this.dgvLinks.TabIndex = 3;
            this.dgvLinks.DisplayCheckBoxCell = true;
            this.dgvLinks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLinks_CellDoubleClick);
            this.dgvLinks.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLinks_CellFormatting);
            this.dgvLinks.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLinks_CellMouseDown);
            this.dgvLinks.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvLinks_CellValuePushed);
            this.dgvLinks.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLinks_ColumnHeaderMouseClick);
            // 
            // dataGridViewLinkColumn1
            // 
            this.dataGridViewLinkColumn1.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn1.FillWeight = 43.53767F;
            this.dataGridViewLinkColumn1.HeaderText = "交换状态";
            this.dataGridViewLinkColumn1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dataGridViewLinkColumn1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.dataGridViewLinkColumn1.Name = "dataGridViewLinkColumn1";
            this.dataGridViewLinkColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewLinkColumn1.TrackVisitedState = false;
            this.dataGridViewLinkColumn1.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // dataGridViewLinkColumn2
            // 
            this.dataGridViewLinkColumn2.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn2.FillWeight = 76.19092F;
            this.dataGridViewLinkColumn2.HeaderText = "网址";
            this.dataGridViewLinkColumn2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dataGridViewLinkColumn2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.dataGridViewLinkColumn2.Name = "dataGridViewLinkColumn2";
            this.dataGridViewLinkColumn2.TrackVisitedState = false;
            this.dataGridViewLinkColumn2.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn1.HeaderText = "百度权重";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 29.51034F;
            this.dataGridViewTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn3.HeaderText = "百度收录";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 42.44923F;
            this.dataGridViewTextBoxColumn4.HeaderText = "网站名称";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.FillWeight = 21.76884F;
            this.dataGridViewTextBoxColumn5.HeaderText = "PR";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.FillWeight = 21.76884F;
            this.dataGridViewTextBoxColumn6.HeaderText = "友链数";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.FillWeight = 30.70997F;
            this.dataGridViewTextBoxColumn7.HeaderText = "导出链接";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.FillWeight = 37.47367F;
            this.dataGridViewTextBoxColumn8.HeaderText = "百度快照";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn9.HeaderText = "在线天数";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn10.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn10.HeaderText = "行业";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.FillWeight = 37.47367F;
            this.dataGridViewTextBoxColumn11.HeaderText = "链接位置";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn12.HeaderText = "交换量";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewLinkColumn3
            // 
            this.dataGridViewLinkColumn3.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn3.FillWeight = 42.82704F;
            this.dataGridViewLinkColumn3.HeaderText = "操作";
            this.dataGridViewLinkColumn3.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dataGridViewLinkColumn3.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.dataGridViewLinkColumn3.Name = "dataGridViewLinkColumn3";
            this.dataGridViewLinkColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn3.TrackVisitedState = false;
            this.dataGridViewLinkColumn3.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FillWeight = 15F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // menuLinks
            // 
            this.menuLinks.Name = "menuLinks";
            this.menuLinks.FunctionType = Lorvarix.LinkExchange.Common.FunctionEnum.LinkHall;
            this.menuLinks.Size = new System.Drawing.Size(165, 226);
            this.menuLinks.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuLinks_ItemClicked);
            // 
            // ucPage
            // 
            this.ucPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPage.Location = new System.Drawing.Point(0, 532);
            this.ucPage.Name = "ucPage";
            this.ucPage.PageCount = 0;
            this.ucPage.PageIndex = 1;
            this.ucPage.PageNum = 1;
            this.ucPage.PageSize = 20;
            this.ucPage.RecordCount = 0;
            this.ucPage.Size = new System.Drawing.Size(979, 30);
            this.ucPage.TabIndex = 2;
            // 
            // dataGridViewLinkColumn4
            // 
            this.dataGridViewLinkColumn4.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn4.FillWeight = 43.53767F;
            this.dataGridViewLinkColumn4.HeaderText = "交换状态";
            this.dataGridViewLinkColumn4.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dataGridViewLinkColumn4.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.dataGridViewLinkColumn4.Name = "dataGridViewLinkColumn4";
            this.dataGridViewLinkColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewLinkColumn4.TrackVisitedState = false;
            this.dataGridViewLinkColumn4.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn4.Width = 82;
            // 
            // dataGridViewLinkColumn5
            // 
            this.dataGridViewLinkColumn5.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn5.FillWeight = 76.19092F;
            this.dataGridViewLinkColumn5.HeaderText = "网址";
            this.dataGridViewLinkColumn5.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dataGridViewLinkColumn5.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.dataGridViewLinkColumn5.Name = "dataGridViewLinkColumn5";
            this.dataGridViewLinkColumn5.TrackVisitedState = false;
            this.dataGridViewLinkColumn5.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn5.Width = 145;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn13.HeaderText = "百度权重";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn13.Width = 61;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.FillWeight = 29.51034F;
            this.dataGridViewTextBoxColumn14.HeaderText = "ID";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn14.Visible = false;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn15.HeaderText = "百度收录";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn15.Width = 61;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.FillWeight = 42.44923F;
            this.dataGridViewTextBoxColumn16.HeaderText = "网站名称";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn16.Width = 80;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.FillWeight = 21.76884F;
            this.dataGridViewTextBoxColumn17.HeaderText = "PR";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn17.Width = 42;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.FillWeight = 21.76884F;
            this.dataGridViewTextBoxColumn18.HeaderText = "友链数";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn18.Width = 41;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.FillWeight = 30.70997F;
            this.dataGridViewTextBoxColumn19.HeaderText = "导出链接";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn19.Width = 58;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.FillWeight = 37.47367F;
            this.dataGridViewTextBoxColumn20.HeaderText = "百度快照";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn20.Width = 71;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn21.HeaderText = "在线天数";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn21.Width = 61;
            // 
            // dataGridViewTextBoxColumn22
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn22.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn22.HeaderText = "行业";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn22.Width = 61;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.FillWeight = 37.47367F;
            this.dataGridViewTextBoxColumn23.HeaderText = "链接位置";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn23.Width = 71;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.FillWeight = 32.12029F;
            this.dataGridViewTextBoxColumn24.HeaderText = "交换量";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn24.Width = 61;
            // 
            // dataGridViewLinkColumn6
            // 
            this.dataGridViewLinkColumn6.ActiveLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn6.FillWeight = 42.82704F;
            this.dataGridViewLinkColumn6.HeaderText = "操作";
            this.dataGridViewLinkColumn6.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dataGridViewLinkColumn6.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.dataGridViewLinkColumn6.Name = "dataGridViewLinkColumn6";
            this.dataGridViewLinkColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn6.TrackVisitedState = false;
            this.dataGridViewLinkColumn6.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dataGridViewLinkColumn6.Width = 81;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.FillWeight = 15F;
            this.dataGridViewCheckBoxColumn2.HeaderText = "";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Visible = false;
            // 
            // LnkHall
            // 
            this.Controls.Add(this.dgvLinks);
            this.Controls.Add(this.flpFilter);
            this.Controls.Add(this.ucPage);
            this.Name = "LnkHall";
            this.Size = new System.Drawing.Size(979, 562);
            this.Load += new System.EventHandler(this.LnkHall_Load);
            this.flpFilter.ResumeLayout(false);
            this.flpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
