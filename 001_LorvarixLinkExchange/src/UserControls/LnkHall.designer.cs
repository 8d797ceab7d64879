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
            this.label1 = new System.Windows.Forms.Label();
            this.ccbSiteType = new WinCommon.CommonControl.ComboCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.textBoxEx1 = new Lorvarix.LinkExchange.Controls.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnExportSelected = new CCWin.SkinControl.SkinButton();
            this.label6 = new System.Windows.Forms.Label();
            this.numMin = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numMax = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxEx2 = new Lorvarix.LinkExchange.Controls.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxEx3 = new Lorvarix.LinkExchange.Controls.TextBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.cbLinkType = new System.Windows.Forms.ComboBox();
            this.btnReset = new CCWin.SkinControl.SkinButton();
            this.btnFilter = new CCWin.SkinControl.SkinButton();
            this.dgMain = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.colLink1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colLink2 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colText1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLink3 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colIdCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmMain = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.ucDataPage = new WinControlEx.UcPageControl();
            this.colLink4 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colLink5 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colText13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLink6 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.flpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // flpFilter
            // 
            this.flpFilter.Controls.Add(this.label1);
            this.flpFilter.Controls.Add(this.ccbSiteType);
            this.flpFilter.Controls.Add(this.label2);
            this.flpFilter.Controls.Add(this.comboBox1);
            this.flpFilter.Controls.Add(this.comboBox2);
            this.flpFilter.Controls.Add(this.textBoxEx1);
            this.flpFilter.Controls.Add(this.label3);
            this.flpFilter.Controls.Add(this.label4);
            this.flpFilter.Controls.Add(this.comboBox3);
            this.flpFilter.Controls.Add(this.label5);
            this.flpFilter.Controls.Add(this.txtKeyword);
            this.flpFilter.Controls.Add(this.btnExportSelected);
            this.flpFilter.Controls.Add(this.label6);
            this.flpFilter.Controls.Add(this.numMin);
            this.flpFilter.Controls.Add(this.label7);
            this.flpFilter.Controls.Add(this.numMax);
            this.flpFilter.Controls.Add(this.label8);
            this.flpFilter.Controls.Add(this.textBoxEx2);
            this.flpFilter.Controls.Add(this.label9);
            this.flpFilter.Controls.Add(this.textBoxEx3);
            this.flpFilter.Controls.Add(this.label10);
            this.flpFilter.Controls.Add(this.comboBox4);
            this.flpFilter.Controls.Add(this.label11);
            this.flpFilter.Controls.Add(this.comboBox5);
            this.flpFilter.Controls.Add(this.comboBox6);
            this.flpFilter.Controls.Add(this.cbLinkType);
            this.flpFilter.Controls.Add(this.btnReset);
            this.flpFilter.Controls.Add(this.btnFilter);
            this.flpFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpFilter.Location = new System.Drawing.Point(0, 0);
            this.flpFilter.Name = "flpFilter";
            this.flpFilter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.flpFilter.Size = new System.Drawing.Size(979, 68);
            this.flpFilter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "站群类型：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ccbSiteType
            // 
            this.ccbSiteType.CheckOnClick = true;
            this.ccbSiteType.DisplayMember = "Text";
            this.ccbSiteType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbSiteType.FormattingEnabled = true;
            this.ccbSiteType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.ccbSiteType.Separator = ',';
            this.ccbSiteType.Location = new System.Drawing.Point(70, 8);
            this.ccbSiteType.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.ccbSiteType.MaxDropDownItems = 20;
            this.ccbSiteType.Name = "ccbSiteType";
            this.ccbSiteType.Size = new System.Drawing.Size(100, 22);
            this.ccbSiteType.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(173, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "在线天数：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.ItemHeight = 12;
            this.comboBox1.Location = new System.Drawing.Point(248, 8);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(80, 20);
            this.comboBox1.TabIndex = 11;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.ItemHeight = 12;
            this.comboBox2.Location = new System.Drawing.Point(334, 8);
            this.comboBox2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(75, 20);
            this.comboBox2.TabIndex = 28;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.DataType = Lorvarix.LinkExchange.Common.TextBoxExDataEnum.Number;
            this.textBoxEx1.Location = new System.Drawing.Point(412, 8);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(47, 21);
            this.textBoxEx1.TabIndex = 12;
            this.textBoxEx1.Tips = "请输入数字";
            this.textBoxEx1.TipsTitle = null;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(462, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 23);
            this.label3.TabIndex = 27;
            this.label3.Text = "个";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(494, 7);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "链接位置：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.ItemHeight = 12;
            this.comboBox3.Location = new System.Drawing.Point(567, 8);
            this.comboBox3.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(80, 20);
            this.comboBox3.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(650, 7);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.TabIndex = 4;
            this.label5.Text = "关键字：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(730, 8);
            this.txtKeyword.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(150, 21);
            this.txtKeyword.TabIndex = 14;
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Search_KeyDown);
            // 
            // btnExportSelected
            // 
            this.btnExportSelected.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnExportSelected.DownBack = null;
            this.flpFilter.SetFlowBreak(this.btnExportSelected, true);
            this.btnExportSelected.Location = new System.Drawing.Point(886, 8);
            this.btnExportSelected.MouseBack = null;
            this.btnExportSelected.Name = "btnExportSelected";
            this.btnExportSelected.NormlBack = null;
            this.btnExportSelected.Size = new System.Drawing.Size(75, 23);
            this.btnExportSelected.TabIndex = 23;
            this.btnExportSelected.Text = "申请交换";
            this.btnExportSelected.UseVisualStyleBackColor = true;
            this.btnExportSelected.Click += new System.EventHandler(this.cmdBatchApply_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 36);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 23);
            this.label6.TabIndex = 5;
            this.label6.Text = "PR：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numMin
            // 
            this.numMin.Location = new System.Drawing.Point(70, 37);
            this.numMin.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.numMin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMin.Name = "numMin";
            this.numMin.Size = new System.Drawing.Size(35, 21);
            this.numMin.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(111, 36);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(10, 23);
            this.label7.TabIndex = 25;
            this.label7.Text = "-";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numMax
            // 
            this.numMax.Location = new System.Drawing.Point(127, 37);
            this.numMax.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMax.Name = "numMax";
            this.numMax.Size = new System.Drawing.Size(35, 21);
            this.numMax.TabIndex = 16;
            this.numMax.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(165, 36);
            this.label8.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 23);
            this.label8.TabIndex = 6;
            this.label8.Text = "导出链接：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxEx2
            // 
            this.textBoxEx2.DataType = Lorvarix.LinkExchange.Common.TextBoxExDataEnum.Number;
            this.textBoxEx2.Location = new System.Drawing.Point(248, 37);
            this.textBoxEx2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.Size = new System.Drawing.Size(30, 21);
            this.textBoxEx2.TabIndex = 17;
            this.textBoxEx2.Text = "0";
            this.textBoxEx2.Tips = "请输入数字";
            this.textBoxEx2.TipsTitle = null;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(282, 36);
            this.label9.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 23);
            this.label9.TabIndex = 26;
            this.label9.Text = "-";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxEx3
            // 
            this.textBoxEx3.DataType = Lorvarix.LinkExchange.Common.TextBoxExDataEnum.Number;
            this.textBoxEx3.Location = new System.Drawing.Point(296, 37);
            this.textBoxEx3.Name = "textBoxEx3";
            this.textBoxEx3.Size = new System.Drawing.Size(30, 21);
            this.textBoxEx3.TabIndex = 18;
            this.textBoxEx3.Text = "100";
            this.textBoxEx3.Tips = "请输入数字";
            this.textBoxEx3.TipsTitle = null;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(332, 36);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 23);
            this.label10.TabIndex = 7;
            this.label10.Text = "站群等级：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.ItemHeight = 12;
            this.comboBox4.Location = new System.Drawing.Point(409, 37);
            this.comboBox4.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(59, 20);
            this.comboBox4.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(471, 36);
            this.label11.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 23);
            this.label11.TabIndex = 9;
            this.label11.Text = "交换量：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.ItemHeight = 12;
            this.comboBox5.Location = new System.Drawing.Point(523, 37);
            this.comboBox5.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(61, 20);
            this.comboBox5.TabIndex = 20;
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.Location = new System.Drawing.Point(590, 37);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(63, 20);
            this.comboBox6.TabIndex = 29;
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // cbLinkType
            // 
            this.cbLinkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkType.DropDownWidth = 300;
            this.cbLinkType.ItemHeight = 12;
            this.cbLinkType.Location = new System.Drawing.Point(659, 37);
            this.cbLinkType.Name = "cbLinkType";
            this.cbLinkType.Size = new System.Drawing.Size(146, 20);
            this.cbLinkType.TabIndex = 22;
            this.cbLinkType.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // btnReset
            // 
            this.btnReset.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnReset.DownBack = null;
            this.btnReset.Location = new System.Drawing.Point(811, 37);
            this.btnReset.MouseBack = null;
            this.btnReset.Name = "btnReset";
            this.btnReset.NormlBack = null;
            this.btnReset.Size = new System.Drawing.Size(70, 23);
            this.btnReset.TabIndex = 24;
            this.btnReset.Text = "获取PR";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.Option_Changed);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFilter.DownBack = null;
            this.btnFilter.Location = new System.Drawing.Point(887, 37);
            this.btnFilter.MouseBack = null;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.NormlBack = null;
            this.btnFilter.Size = new System.Drawing.Size(75, 23);
            this.btnFilter.TabIndex = 30;
            this.btnFilter.Text = "搜索";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.Search_Click);
            // 
            // dgMain
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.dgMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMain.BackgroundColor = System.Drawing.Color.White;
            this.dgMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dgMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgMain.ColumnHeadersHeight = 32;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLink1,
            this.colLink2,
            this.colText1,
            this.colText2,
            this.colText3,
            this.colText4,
            this.colText5,
            this.colText6,
            this.colText7,
            this.colText8,
            this.colText9,
            this.colText10,
            this.colText11,
            this.colText12,
            this.colLink3,
            this.colIdCheck});
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgMain.Location = new System.Drawing.Point(0, 68);
            this.dgMain.Name = "dgMain";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMain.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgMain.RowTemplate.ContextMenuStrip = this.cmMain;
            this.dgMain.Size = new System.Drawing.Size(979, 464);
            this.dgMain.TabIndex = 3;
            this.dgMain.DisplayCheckBoxCell = true;
            this.dgMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUserSite_CellClick);
            this.dgMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvList_CellFormatting);
            this.dgMain.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserSite_CellMouseDown);
            this.dgMain.VirtualMode = true;
            this.dgMain.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvList_CellValueNeeded);
            this.dgMain.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_CellMouseClick);
            // 
            // colLink1
            // 
            this.colLink1.ActiveLinkColor = System.Drawing.Color.Empty;
            this.colLink1.FillWeight = 43.53767F;
            this.colLink1.HeaderText = "交换状态";
            this.colLink1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colLink1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.colLink1.Name = "colLink1";
            this.colLink1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colLink1.TrackVisitedState = false;
            this.colLink1.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // colLink2
            // 
            this.colLink2.ActiveLinkColor = System.Drawing.Color.Empty;
            this.colLink2.FillWeight = 76.19092F;
            this.colLink2.HeaderText = "网址";
            this.colLink2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colLink2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.colLink2.Name = "colLink2";
            this.colLink2.TrackVisitedState = false;
            this.colLink2.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // colText1
            // 
            this.colText1.FillWeight = 32.12029F;
            this.colText1.HeaderText = "百度权重";
            this.colText1.Name = "colText1";
            this.colText1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText2
            // 
            this.colText2.FillWeight = 29.51034F;
            this.colText2.HeaderText = "ID";
            this.colText2.Name = "colText2";
            this.colText2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText2.Visible = false;
            // 
            // colText3
            // 
            this.colText3.FillWeight = 32.12029F;
            this.colText3.HeaderText = "百度收录";
            this.colText3.Name = "colText3";
            this.colText3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText4
            // 
            this.colText4.FillWeight = 42.44923F;
            this.colText4.HeaderText = "网站名称";
            this.colText4.Name = "colText4";
            this.colText4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText5
            // 
            this.colText5.FillWeight = 21.76884F;
            this.colText5.HeaderText = "PR";
            this.colText5.Name = "colText5";
            this.colText5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText6
            // 
            this.colText6.FillWeight = 21.76884F;
            this.colText6.HeaderText = "友链数";
            this.colText6.Name = "colText6";
            this.colText6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText7
            // 
            this.colText7.FillWeight = 30.70997F;
            this.colText7.HeaderText = "导出链接";
            this.colText7.Name = "colText7";
            this.colText7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText8
            // 
            this.colText8.FillWeight = 37.47367F;
            this.colText8.HeaderText = "百度快照";
            this.colText8.Name = "colText8";
            this.colText8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText9
            // 
            this.colText9.FillWeight = 32.12029F;
            this.colText9.HeaderText = "在线天数";
            this.colText9.Name = "colText9";
            this.colText9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText10
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colText10.DefaultCellStyle = dataGridViewCellStyle4;
            this.colText10.FillWeight = 32.12029F;
            this.colText10.HeaderText = "行业";
            this.colText10.Name = "colText10";
            this.colText10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colText11
            // 
            this.colText11.FillWeight = 37.47367F;
            this.colText11.HeaderText = "链接位置";
            this.colText11.Name = "colText11";
            this.colText11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colText12
            // 
            this.colText12.FillWeight = 32.12029F;
            this.colText12.HeaderText = "交换量";
            this.colText12.Name = "colText12";
            this.colText12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLink3
            // 
            this.colLink3.ActiveLinkColor = System.Drawing.Color.Empty;
            this.colLink3.FillWeight = 42.82704F;
            this.colLink3.HeaderText = "操作";
            this.colLink3.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colLink3.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.colLink3.Name = "colLink3";
            this.colLink3.Tag = Lorvarix.LinkExchange.Properties.Resources.Ken_Sites_Add;
            this.colLink3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLink3.TrackVisitedState = false;
            this.colLink3.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // colIdCheck
            // 
            this.colIdCheck.FillWeight = 15F;
            this.colIdCheck.HeaderText = "选择";
            this.colIdCheck.Name = "colIdCheck";
            this.colIdCheck.Tag = "";
            // 
            // cmMain
            // 
            this.cmMain.Name = "cmMain";
            this.cmMain.ShowMenuFor = Lorvarix.LinkExchange.Common.FunctionEnum.LinkHall;
            this.cmMain.Size = new System.Drawing.Size(165, 226);
            this.cmMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_ItemClicked);
            // 
            // ucDataPage
            // 
            this.ucDataPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucDataPage.Location = new System.Drawing.Point(0, 532);
            this.ucDataPage.Name = "ucDataPage";
            this.ucDataPage.PageCount = 0;
            this.ucDataPage.PageCurrent = 1;
            this.ucDataPage.PageSize = 20;
            this.ucDataPage.NMax = 0;
            this.ucDataPage.Size = new System.Drawing.Size(979, 30);
            this.ucDataPage.TabIndex = 2;
            // 
            // colLink4
            // 
            // colLink4..6 are never added to the grid; their link colours are left at the
            // defaults, which Mono can't set on a column that has no grid.
            this.colLink4.FillWeight = 43.53767F;
            this.colLink4.HeaderText = "交换状态";
            this.colLink4.Name = "colLink4";
            this.colLink4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colLink4.Width = 82;
            // 
            // colLink5
            // 
            this.colLink5.FillWeight = 76.19092F;
            this.colLink5.HeaderText = "网址";
            this.colLink5.Name = "colLink5";
            this.colLink5.Width = 145;
            // 
            // colText13
            // 
            this.colText13.FillWeight = 32.12029F;
            this.colText13.HeaderText = "百度权重";
            this.colText13.Name = "colText13";
            this.colText13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText13.Width = 61;
            // 
            // colText14
            // 
            this.colText14.FillWeight = 29.51034F;
            this.colText14.HeaderText = "ID";
            this.colText14.Name = "colText14";
            this.colText14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText14.Visible = false;
            // 
            // colText15
            // 
            this.colText15.FillWeight = 32.12029F;
            this.colText15.HeaderText = "百度收录";
            this.colText15.Name = "colText15";
            this.colText15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText15.Width = 61;
            // 
            // colText16
            // 
            this.colText16.FillWeight = 42.44923F;
            this.colText16.HeaderText = "网站名称";
            this.colText16.Name = "colText16";
            this.colText16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText16.Width = 80;
            // 
            // colText17
            // 
            this.colText17.FillWeight = 21.76884F;
            this.colText17.HeaderText = "PR";
            this.colText17.Name = "colText17";
            this.colText17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText17.Width = 42;
            // 
            // colText18
            // 
            this.colText18.FillWeight = 21.76884F;
            this.colText18.HeaderText = "友链数";
            this.colText18.Name = "colText18";
            this.colText18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText18.Width = 41;
            // 
            // colText19
            // 
            this.colText19.FillWeight = 30.70997F;
            this.colText19.HeaderText = "导出链接";
            this.colText19.Name = "colText19";
            this.colText19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText19.Width = 58;
            // 
            // colText20
            // 
            this.colText20.FillWeight = 37.47367F;
            this.colText20.HeaderText = "百度快照";
            this.colText20.Name = "colText20";
            this.colText20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText20.Width = 71;
            // 
            // colText21
            // 
            this.colText21.FillWeight = 32.12029F;
            this.colText21.HeaderText = "在线天数";
            this.colText21.Name = "colText21";
            this.colText21.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText21.Width = 61;
            // 
            // colText22
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colText22.DefaultCellStyle = dataGridViewCellStyle5;
            this.colText22.FillWeight = 32.12029F;
            this.colText22.HeaderText = "行业";
            this.colText22.Name = "colText22";
            this.colText22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colText22.Width = 61;
            // 
            // colText23
            // 
            this.colText23.FillWeight = 37.47367F;
            this.colText23.HeaderText = "链接位置";
            this.colText23.Name = "colText23";
            this.colText23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colText23.Width = 71;
            // 
            // colText24
            // 
            this.colText24.FillWeight = 32.12029F;
            this.colText24.HeaderText = "交换量";
            this.colText24.Name = "colText24";
            this.colText24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colText24.Width = 61;
            // 
            // colLink6
            // 
            this.colLink6.FillWeight = 42.82704F;
            this.colLink6.HeaderText = "操作";
            this.colLink6.Name = "colLink6";
            this.colLink6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLink6.Width = 81;
            // 
            // colCheck
            // 
            this.colCheck.FillWeight = 15F;
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.Visible = false;
            // 
            // LnkHall
            // 
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.flpFilter);
            this.Controls.Add(this.ucDataPage);
            this.Name = "LnkHall";
            this.Size = new System.Drawing.Size(979, 562);
            this.Load += new System.EventHandler(this.LnkHall_Load);
            this.flpFilter.ResumeLayout(false);
            this.flpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
