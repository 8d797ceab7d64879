namespace Lorvarix.LinkExchange.UserControls
{
    public partial class SubjectHall : System.Windows.Forms.UserControl, Lorvarix.LinkExchange.Common.IMainFunction
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAd = new System.Windows.Forms.Label();
            this.cboSocial = new WinCommon.CommonControl.ComboCheckBox();
            this.lblForceChangeMode = new System.Windows.Forms.Label();
            this.cmbReject = new System.Windows.Forms.ComboBox();
            this.lblAdType = new System.Windows.Forms.Label();
            this.cboAdType = new System.Windows.Forms.ComboBox();
            this.lblPagination = new System.Windows.Forms.Label();
            this.cmbPagination = new System.Windows.Forms.ComboBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.lblWeight = new System.Windows.Forms.Label();
            this.numWeight = new System.Windows.Forms.NumericUpDown();
            this.lblWeightSub = new System.Windows.Forms.Label();
            this.numTotalWeight = new System.Windows.Forms.NumericUpDown();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.lblWeightSub2 = new System.Windows.Forms.Label();
            this.lblSocial = new System.Windows.Forms.Label();
            this.cmbCheckStatus = new System.Windows.Forms.ComboBox();
            this.cmbCondition = new System.Windows.Forms.ComboBox();
            this.cmbForbiddenReport = new System.Windows.Forms.ComboBox();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.pageControl = new WinControlEx.UcPageControl();
            this.dgvListLinks = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.DGVLinkColumnSubjectHallCheckStatus = new System.Windows.Forms.DataGridViewLinkColumn();
            this.AdKeyWord = new System.Windows.Forms.DataGridViewLinkColumn();
            this.DGVTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVTextBoxColumnSubjectHallRules = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVTextBoxColumnSubjectHallListingWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVTextBoxColumnUpdateTime2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVTextBoxColumnSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVLinkColumnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.smbMenu = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.txtRangeMin = new Lorvarix.LinkExchange.Controls.TextBoxEx();
            this.txtRangeMax = new Lorvarix.LinkExchange.Controls.TextBoxEx();
            this.pnlBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListLinks)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBtns
            // 
            this.pnlBtns.Controls.Add(this.lblAd);
            this.pnlBtns.Controls.Add(this.cboSocial);
            this.pnlBtns.Controls.Add(this.lblForceChangeMode);
            this.pnlBtns.Controls.Add(this.cmbReject);
            this.pnlBtns.Controls.Add(this.lblAdType);
            this.pnlBtns.Controls.Add(this.cboAdType);
            this.pnlBtns.Controls.Add(this.lblPagination);
            this.pnlBtns.Controls.Add(this.cmbPagination);
            this.pnlBtns.Controls.Add(this.lblSearch);
            this.pnlBtns.Controls.Add(this.txtSearch);
            this.pnlBtns.Controls.Add(this.btnSearch);
            this.pnlBtns.Controls.Add(this.lblWeight);
            this.pnlBtns.Controls.Add(this.numWeight);
            this.pnlBtns.Controls.Add(this.lblWeightSub);
            this.pnlBtns.Controls.Add(this.numTotalWeight);
            this.pnlBtns.Controls.Add(this.lblRowCount);
            this.pnlBtns.Controls.Add(this.txtRangeMin);
            this.pnlBtns.Controls.Add(this.lblWeightSub2);
            this.pnlBtns.Controls.Add(this.txtRangeMax);
            this.pnlBtns.Controls.Add(this.lblSocial);
            this.pnlBtns.Controls.Add(this.cmbCheckStatus);
            this.pnlBtns.Controls.Add(this.cmbCondition);
            this.pnlBtns.Controls.Add(this.cmbForbiddenReport);
            this.pnlBtns.Controls.Add(this.btnSubmit);
            this.pnlBtns.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBtns.Location = new System.Drawing.Point(0, 0);
            this.pnlBtns.Name = "pnlBtns";
            this.pnlBtns.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlBtns.Size = new System.Drawing.Size(979, 68);
            this.pnlBtns.TabIndex = 1;
            // 
            // lblAd
            // 
            this.lblAd.Location = new System.Drawing.Point(0, 7);
            this.lblAd.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblAd.Name = "lblAd";
            this.lblAd.Size = new System.Drawing.Size(75, 23);
            this.lblAd.TabIndex = 0;
            this.lblAd.Text = "是否广告";
            this.lblAd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSocial
            // 
            this.cboSocial.CheckOnClick = true;
            this.cboSocial.DisplayMember = "";
            this.cboSocial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboSocial.FormattingEnabled = true;
            this.cboSocial.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.cboSocial.Separator = ',';
            this.cboSocial.Location = new System.Drawing.Point(75, 8);
            this.cboSocial.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cboSocial.MaxDropDownItems = 20;
            this.cboSocial.Name = "cboSocial";
            this.cboSocial.Size = new System.Drawing.Size(100, 22);
            this.cboSocial.TabIndex = 10;
            // 
            // lblForceChangeMode
            // 
            this.lblForceChangeMode.Location = new System.Drawing.Point(178, 7);
            this.lblForceChangeMode.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblForceChangeMode.Name = "lblForceChangeMode";
            this.lblForceChangeMode.Size = new System.Drawing.Size(75, 23);
            this.lblForceChangeMode.TabIndex = 29;
            this.lblForceChangeMode.Text = "强制切换";
            this.lblForceChangeMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbReject
            // 
            this.cmbReject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReject.ItemHeight = 12;
            this.cmbReject.Location = new System.Drawing.Point(253, 8);
            this.cmbReject.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cmbReject.Name = "cmbReject";
            this.cmbReject.Size = new System.Drawing.Size(80, 20);
            this.cmbReject.TabIndex = 28;
            // 
            // lblAdType
            // 
            this.lblAdType.Location = new System.Drawing.Point(339, 7);
            this.lblAdType.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblAdType.Name = "lblAdType";
            this.lblAdType.Size = new System.Drawing.Size(80, 23);
            this.lblAdType.TabIndex = 7;
            this.lblAdType.Text = "AD 类型  ";
            this.lblAdType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAdType
            // 
            this.cboAdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAdType.ItemHeight = 12;
            this.cboAdType.Location = new System.Drawing.Point(419, 8);
            this.cboAdType.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cboAdType.Name = "cboAdType";
            this.cboAdType.Size = new System.Drawing.Size(80, 20);
            this.cboAdType.TabIndex = 19;
            // 
            // lblPagination
            // 
            this.lblPagination.Location = new System.Drawing.Point(505, 7);
            this.lblPagination.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblPagination.Name = "lblPagination";
            this.lblPagination.Size = new System.Drawing.Size(75, 23);
            this.lblPagination.TabIndex = 32;
            this.lblPagination.Text = "";
            this.lblPagination.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPagination
            // 
            this.cmbPagination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPagination.ItemHeight = 12;
            this.cmbPagination.Items.AddRange(new object[] {
            "请选择",
            "多页",
            "单页"});
            this.cmbPagination.Location = new System.Drawing.Point(586, 8);
            this.cmbPagination.Name = "cmbPagination";
            this.cmbPagination.Size = new System.Drawing.Size(80, 20);
            this.cmbPagination.TabIndex = 31;
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(672, 7);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(80, 23);
            this.lblSearch.TabIndex = 4;
            this.lblSearch.Text = "";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(752, 8);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(133, 21);
            this.txtSearch.TabIndex = 14;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchKeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.pnlBtns.SetFlowBreak(this.btnSearch, true);
            this.btnSearch.Location = new System.Drawing.Point(891, 8);
            this.btnSearch.MouseBack = null;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormlBack = null;
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 23;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new System.Drawing.Point(0, 36);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(75, 23);
            this.lblWeight.TabIndex = 5;
            this.lblWeight.Text = "";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numWeight
            // 
            this.numWeight.Location = new System.Drawing.Point(75, 37);
            this.numWeight.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.numWeight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWeight.Name = "numWeight";
            this.numWeight.Size = new System.Drawing.Size(38, 21);
            this.numWeight.TabIndex = 15;
            // 
            // lblWeightSub
            // 
            this.lblWeightSub.Location = new System.Drawing.Point(119, 36);
            this.lblWeightSub.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblWeightSub.Name = "lblWeightSub";
            this.lblWeightSub.Size = new System.Drawing.Size(12, 23);
            this.lblWeightSub.TabIndex = 25;
            this.lblWeightSub.Text = "-";
            this.lblWeightSub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTotalWeight
            // 
            this.numTotalWeight.Location = new System.Drawing.Point(137, 37);
            this.numTotalWeight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numTotalWeight.Name = "numTotalWeight";
            this.numTotalWeight.Size = new System.Drawing.Size(38, 21);
            this.numTotalWeight.TabIndex = 16;
            this.numTotalWeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblRowCount
            // 
            this.lblRowCount.Location = new System.Drawing.Point(178, 36);
            this.lblRowCount.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(75, 23);
            this.lblRowCount.TabIndex = 6;
            this.lblRowCount.Text = "权重区间";
            this.lblRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWeightSub2
            // 
            this.lblWeightSub2.Location = new System.Drawing.Point(287, 36);
            this.lblWeightSub2.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.lblWeightSub2.Name = "lblWeightSub2";
            this.lblWeightSub2.Size = new System.Drawing.Size(12, 23);
            this.lblWeightSub2.TabIndex = 26;
            this.lblWeightSub2.Text = "-";
            this.lblWeightSub2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSocial
            // 
            this.lblSocial.Location = new System.Drawing.Point(339, 36);
            this.lblSocial.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblSocial.Name = "lblSocial";
            this.lblSocial.Size = new System.Drawing.Size(80, 23);
            this.lblSocial.TabIndex = 9;
            this.lblSocial.Text = "社交权重";
            this.lblSocial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCheckStatus
            // 
            this.cmbCheckStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckStatus.ItemHeight = 12;
            this.cmbCheckStatus.Location = new System.Drawing.Point(419, 37);
            this.cmbCheckStatus.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cmbCheckStatus.Name = "cmbCheckStatus";
            this.cmbCheckStatus.Size = new System.Drawing.Size(80, 20);
            this.cmbCheckStatus.TabIndex = 20;
            // 
            // cmbCondition
            // 
            this.cmbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondition.Location = new System.Drawing.Point(505, 37);
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.Size = new System.Drawing.Size(75, 20);
            this.cmbCondition.TabIndex = 30;
            this.cmbCondition.SelectedIndexChanged += new System.EventHandler(this.OnDetailThemeSelectedIndexChanged);
            // 
            // cmbForbiddenReport
            // 
            this.cmbForbiddenReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForbiddenReport.ItemHeight = 12;
            this.cmbForbiddenReport.Location = new System.Drawing.Point(586, 37);
            this.cmbForbiddenReport.Name = "cmbForbiddenReport";
            this.cmbForbiddenReport.Size = new System.Drawing.Size(299, 20);
            this.cmbForbiddenReport.TabIndex = 22;
            this.cmbForbiddenReport.SelectedIndexChanged += new System.EventHandler(this.Filter_SelectedIndexChanged);
            // 
            // btnSubmit
            // 
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DownBack = null;
            this.btnSubmit.Location = new System.Drawing.Point(891, 37);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 24;
            this.btnSubmit.Text = "提交审核";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // pageControl
            // 
            this.pageControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageControl.Location = new System.Drawing.Point(0, 532);
            this.pageControl.Name = "pageControl";
            this.pageControl.PageCount = 0;
            this.pageControl.PageCurrent = 1;
            this.pageControl.PageSize = 20;
            this.pageControl.NMax = 0;
            this.pageControl.Size = new System.Drawing.Size(979, 30);
            this.pageControl.TabIndex = 2;
            // 
            // dgvListLinks
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.dgvListLinks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvListLinks.BackgroundColor = System.Drawing.Color.White;
            this.dgvListLinks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvListLinks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvListLinks.ColumnHeadersHeight = 32;
            this.dgvListLinks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGVLinkColumnSubjectHallCheckStatus,
            this.AdKeyWord,
            this.DGVTextBoxColumn4,
            this.DGVTextBoxColumnSubjectHallRules,
            this.DGVTextBoxColumn7,
            this.DGVTextBoxColumnSubjectHallListingWeight,
            this.DGVTextBoxColumn3,
            this.DGVTextBoxColumn8,
            this.DGVTextBoxColumnUpdateTime2,
            this.DGVTextBoxColumnSocial,
            this.DGVLinkColumnUpdate});
            this.dgvListLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListLinks.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvListLinks.Location = new System.Drawing.Point(0, 68);
            this.dgvListLinks.Name = "dgvListLinks";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvListLinks.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvListLinks.RowTemplate.ContextMenuStrip = this.smbMenu;
            this.dgvListLinks.Size = new System.Drawing.Size(979, 464);
            this.dgvListLinks.TabIndex = 3;
            this.dgvListLinks.VirtualMode = true;
            this.dgvListLinks.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_CellFormatting);
            this.dgvListLinks.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnSiteListCellMouseClick);
            this.dgvListLinks.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridView_CellValueNeeded);
            this.dgvListLinks.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.SiteGrid_ColumnHeaderMouseClick);
            // 
            // DGVLinkColumnSubjectHallCheckStatus
            // 
            this.DGVLinkColumnSubjectHallCheckStatus.ActiveLinkColor = System.Drawing.Color.Empty;
            this.DGVLinkColumnSubjectHallCheckStatus.FillWeight = 8.173114F;
            this.DGVLinkColumnSubjectHallCheckStatus.HeaderText = "检查情况";
            this.DGVLinkColumnSubjectHallCheckStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.DGVLinkColumnSubjectHallCheckStatus.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.DGVLinkColumnSubjectHallCheckStatus.Name = "unreadable_2744";
            this.DGVLinkColumnSubjectHallCheckStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.DGVLinkColumnSubjectHallCheckStatus.TrackVisitedState = false;
            this.DGVLinkColumnSubjectHallCheckStatus.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // AdKeyWord
            // 
            this.AdKeyWord.ActiveLinkColor = System.Drawing.Color.Empty;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.AdKeyWord.DefaultCellStyle = dataGridViewCellStyle4;
            this.AdKeyWord.FillWeight = 26F;
            this.AdKeyWord.HeaderText = "AD内容";
            this.AdKeyWord.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.AdKeyWord.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.AdKeyWord.Name = "unreadable_3046";
            this.AdKeyWord.TrackVisitedState = false;
            this.AdKeyWord.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // DGVTextBoxColumn4
            // 
            this.DGVTextBoxColumn4.FillWeight = 6.029784F;
            this.DGVTextBoxColumn4.HeaderText = "申请审核";
            this.DGVTextBoxColumn4.Name = "unreadable_2192";
            this.DGVTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DGVTextBoxColumnSubjectHallRules
            // 
            this.DGVTextBoxColumnSubjectHallRules.FillWeight = 4.086557F;
            this.DGVTextBoxColumnSubjectHallRules.HeaderText = "频道规则";
            this.DGVTextBoxColumnSubjectHallRules.Name = "unreadable_3094";
            this.DGVTextBoxColumnSubjectHallRules.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DGVTextBoxColumn7
            // 
            this.DGVTextBoxColumn7.FillWeight = 4.086557F;
            this.DGVTextBoxColumn7.HeaderText = "其他规则";
            this.DGVTextBoxColumn7.Name = "unreadable_2986";
            this.DGVTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DGVTextBoxColumnSubjectHallListingWeight
            // 
            this.DGVTextBoxColumnSubjectHallListingWeight.FillWeight = 5.765033F;
            this.DGVTextBoxColumnSubjectHallListingWeight.HeaderText = "列表权重";
            this.DGVTextBoxColumnSubjectHallListingWeight.Name = "unreadable_2916";
            this.DGVTextBoxColumnSubjectHallListingWeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DGVTextBoxColumn3
            // 
            this.DGVTextBoxColumn3.FillWeight = 7.034748F;
            this.DGVTextBoxColumn3.HeaderText = "实际存活时间";
            this.DGVTextBoxColumn3.Name = "unreadable_2878";
            this.DGVTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DGVTextBoxColumn8
            // 
            this.DGVTextBoxColumn8.FillWeight = 5.931038F;
            this.DGVTextBoxColumn8.HeaderText = "上线时间";
            this.DGVTextBoxColumn8.Name = "unreadable_2766";
            this.DGVTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DGVTextBoxColumnUpdateTime2
            // 
            this.DGVTextBoxColumnUpdateTime2.FillWeight = 7.034748F;
            this.DGVTextBoxColumnUpdateTime2.HeaderText = "更新时间";
            this.DGVTextBoxColumnUpdateTime2.Name = "unreadable_2820";
            this.DGVTextBoxColumnUpdateTime2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DGVTextBoxColumnSocial
            // 
            this.DGVTextBoxColumnSocial.FillWeight = 6.029784F;
            this.DGVTextBoxColumnSocial.HeaderText = "社交点击数";
            this.DGVTextBoxColumnSocial.Name = "unreadable_3064";
            this.DGVTextBoxColumnSocial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DGVLinkColumnUpdate
            // 
            this.DGVLinkColumnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            this.DGVLinkColumnUpdate.FillWeight = 8.03971F;
            this.DGVLinkColumnUpdate.HeaderText = "更新操作";
            this.DGVLinkColumnUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.DGVLinkColumnUpdate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(141)))), ((int)(((byte)(229)))));
            this.DGVLinkColumnUpdate.Name = "unreadable_2254";
            this.DGVLinkColumnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGVLinkColumnUpdate.TrackVisitedState = false;
            this.DGVLinkColumnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // smbMenu
            // 
            this.smbMenu.Name = "smbMenu";
            this.smbMenu.ShowMenuFor = Lorvarix.LinkExchange.Common.FunctionEnum.SubJectHall;
            this.smbMenu.Size = new System.Drawing.Size(165, 164);
            this.smbMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnSiteUrlValidating);
            this.smbMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SiteMenu_ItemClicked);
            // 
            // txtRangeMin
            // 
            this.txtRangeMin.DataType = Lorvarix.LinkExchange.Common.TextBoxExDataEnum.Number;
            this.txtRangeMin.Location = new System.Drawing.Point(253, 37);
            this.txtRangeMin.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtRangeMin.Name = "txtRangeMin";
            this.txtRangeMin.Size = new System.Drawing.Size(30, 21);
            this.txtRangeMin.TabIndex = 17;
            this.txtRangeMin.Text = "";
            // 
            // txtRangeMax
            // 
            this.txtRangeMax.DataType = Lorvarix.LinkExchange.Common.TextBoxExDataEnum.Number;
            this.txtRangeMax.Location = new System.Drawing.Point(303, 37);
            this.txtRangeMax.Name = "txtRangeMax";
            this.txtRangeMax.Size = new System.Drawing.Size(30, 21);
            this.txtRangeMax.TabIndex = 18;
            this.txtRangeMax.Text = "";
            // 
            // SubjectHall
            // 
            this.Controls.Add(this.dgvListLinks);
            this.Controls.Add(this.pnlBtns);
            this.Controls.Add(this.pageControl);
            this.Name = "SubjectHall";
            this.Size = new System.Drawing.Size(979, 562);
            this.Load += new System.EventHandler(this.SubjectHall_Load);
            this.pnlBtns.ResumeLayout(false);
            this.pnlBtns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListLinks)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
