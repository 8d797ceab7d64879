namespace Lorvarix.LinkExchange.UserControls
{
    partial class MySite
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MySite));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.filterBar1 = new Lorvarix.LinkExchange.Controls.FilterBar();
            this.btnRuleAdd = new CCWin.SkinControl.SkinButton();
            this.ucPageControl1 = new WinControlEx.UcPageControl();
            this.tabControlDisplay = new System.Windows.Forms.TabControl();
            this.tabpSiteList = new System.Windows.Forms.TabPage();
            this.pnlTitleBottom = new System.Windows.Forms.Panel();
            this.dataGridView1 = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.commonMenu1 = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.tabpOther = new System.Windows.Forms.TabPage();
            this.miDisplayOption = new System.Windows.Forms.ToolStripMenuItem();
            this.colMagnet = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colGoogleWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpiderDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLtContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinkTagCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBaiduWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyWordCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubmitHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPublicHtml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSiteUri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHourConversion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnchor = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colAnchorText = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ImgList = new System.Windows.Forms.ImageList(this.components);
            this.colWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPr = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colConvertRate = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colLaChain = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colRLConvertRate = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colCt = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colPSize = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colHost = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colIndexDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReferringSites = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHtml = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colTitle = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.pnlBack.SuspendLayout();
            this.tabControlDisplay.SuspendLayout();
            this.tabpSiteList.SuspendLayout();
            this.pnlTitleBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.filterBar1);
            this.pnlBack.Controls.Add(this.btnRuleAdd);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Padding = new System.Windows.Forms.Padding(0, 2, 4, 2);
            this.pnlBack.Size = new System.Drawing.Size(965, 28);
            this.pnlBack.TabIndex = 0;
            // 
            // filterBar1
            // 
            this.filterBar1.AutoSize = true;
            this.filterBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.filterBar1.Keyword = "";
            this.filterBar1.Location = new System.Drawing.Point(680, 2);
            this.filterBar1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.filterBar1.Name = "filterBar1";
            this.filterBar1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.filterBar1.Size = new System.Drawing.Size(206, 24);
            this.filterBar1.TabIndex = 4;
            this.filterBar1.KeywordSearch += new Lorvarix.LinkExchange.Controls.KeywordSearchHandler(this.filterBar_KeywordSearch);
            // 
            // btnRuleAdd
            // 
            this.btnRuleAdd.ControlState = ((CCWin.SkinClass.ControlState)(System.Enum.Parse(typeof(CCWin.SkinClass.ControlState), "Normal")));
            this.btnRuleAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRuleAdd.DownBack = null;
            this.btnRuleAdd.Location = new System.Drawing.Point(886, 2);
            this.btnRuleAdd.MouseBack = null;
            this.btnRuleAdd.Name = "btnRuleAdd";
            this.btnRuleAdd.NormlBack = null;
            this.btnRuleAdd.Size = new System.Drawing.Size(75, 24);
            this.btnRuleAdd.TabIndex = 3;
            this.btnRuleAdd.Text = resources.GetString("btnRuleAdd.Text");
            this.btnRuleAdd.UseVisualStyleBackColor = true;
            this.btnRuleAdd.Click += new System.EventHandler(this.AddSiteButton_Click);
            // 
            // ucPageControl1
            // 
            this.ucPageControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPageControl1.Location = new System.Drawing.Point(0, 532);
            this.ucPageControl1.Name = "ucPageControl1";
            this.ucPageControl1.PageCount = 0;
            this.ucPageControl1.PageCurrent = 1;
            this.ucPageControl1.PageSize = 100;
            this.ucPageControl1.Size = new System.Drawing.Size(979, 30);
            this.ucPageControl1.TabIndex = 2;
            this.ucPageControl1.EventPaging += new WinControlEx.EventPagingHandler(this.ClusterDirectoryUserControl_HandlerFaqPageCurrentPageEvent);
            // 
            // tabControlDisplay
            // 
            this.tabControlDisplay.Controls.Add(this.tabpSiteList);
            this.tabControlDisplay.Controls.Add(this.tabpOther);
            this.tabControlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDisplay.ItemSize = new System.Drawing.Size(150, 24);
            this.tabControlDisplay.Location = new System.Drawing.Point(0, 0);
            this.tabControlDisplay.Name = "tabControlDisplay";
            this.tabControlDisplay.SelectedIndex = 0;
            this.tabControlDisplay.Size = new System.Drawing.Size(979, 532);
            this.tabControlDisplay.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlDisplay.TabIndex = 4;
            this.tabControlDisplay.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            // 
            // tabpSiteList
            // 
            this.tabpSiteList.Controls.Add(this.pnlTitleBottom);
            this.tabpSiteList.Location = new System.Drawing.Point(4, 28);
            this.tabpSiteList.Name = SiteTabName.Site;
            this.tabpSiteList.Padding = new System.Windows.Forms.Padding(3);
            this.tabpSiteList.Size = new System.Drawing.Size(971, 500);
            this.tabpSiteList.TabIndex = 0;
            this.tabpSiteList.Text = resources.GetString("tabpSiteList.Text");
            this.tabpSiteList.UseVisualStyleBackColor = true;
            // 
            // pnlTitleBottom
            // 
            this.pnlTitleBottom.Controls.Add(this.dataGridView1);
            this.pnlTitleBottom.Controls.Add(this.pnlBack);
            this.pnlTitleBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitleBottom.Location = new System.Drawing.Point(3, 3);
            this.pnlTitleBottom.Name = "pnlTitleBottom";
            this.pnlTitleBottom.Size = new System.Drawing.Size(965, 494);
            this.pnlTitleBottom.TabIndex = 4;
            // 
            // dataGridView1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 32;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWeight,
            this.colPRank,
            this.colPr,
            this.colConvertRate,
            this.colLaChain,
            this.colRLConvertRate,
            this.colCt,
            this.colPSize,
            this.colHost,
            this.colIndexDate,
            this.colKeyCount,
            this.colReferringSites,
            this.colHtml,
            this.colTitle});
            this.dataGridView1.ContextMenuStrip = this.commonMenu1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.Gainsboro;
            this.dataGridView1.Location = new System.Drawing.Point(0, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.Size = new System.Drawing.Size(965, 466);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_CellClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SiteGridCellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.SiteGridCellMouseClick);
            this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.SiteGridCellValueNeeded);
            // 
            // commonMenu1
            // 
            this.commonMenu1.Name = "commonMenu1";
            this.commonMenu1.ShowMenuFor = Lorvarix.LinkExchange.Common.FunctionEnum.SiteList;
            this.commonMenu1.Size = new System.Drawing.Size(165, 70);
            this.commonMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.CommonMenuOpening);
            this.commonMenu1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.commonMenu_ItemClicked);
            // 
            // tabpOther
            // 
            this.tabpOther.Location = new System.Drawing.Point(4, 28);
            this.tabpOther.Name = SiteTabName.SitePage;
            this.tabpOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabpOther.Size = new System.Drawing.Size(971, 500);
            this.tabpOther.TabIndex = 1;
            this.tabpOther.Text = resources.GetString("tsFQV9tPSkGZ711vsmJ.Text");
            this.tabpOther.UseVisualStyleBackColor = true;
            // 
            // miDisplayOption
            // 
            this.miDisplayOption.Name = "miDisplayOption";
            this.miDisplayOption.Size = new System.Drawing.Size(164, 22);
            this.miDisplayOption.Text = resources.GetString("miDisplayOption.Text");
            // 
            // colMagnet
            // 
            this.colMagnet.HeaderText = resources.GetString("colMagnet.HeaderText");
            // (LinkBehavior is left at its default: on Mono setting it on a column outside a grid throws)
            this.colMagnet.Name = "colMagnet";
            this.colMagnet.Width = 77;
            // 
            // colGoogleWeight
            // 
            this.colGoogleWeight.HeaderText = resources.GetString("colGoogleWeight.HeaderText");
            this.colGoogleWeight.Name = "colGoogleWeight";
            this.colGoogleWeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colGoogleWeight.Width = 77;
            // 
            // colSpiderDate
            // 
            this.colSpiderDate.HeaderText = resources.GetString("colSpiderDate.HeaderText");
            this.colSpiderDate.Name = "colSpiderDate";
            this.colSpiderDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colSpiderDate.Width = 77;
            // 
            // colKeywords
            // 
            this.colKeywords.HeaderText = resources.GetString("colKeywords.HeaderText");
            this.colKeywords.Name = "colKeywords";
            this.colKeywords.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colKeywords.Width = 77;
            // 
            // colLtContent
            // 
            this.colLtContent.HeaderText = resources.GetString("colLtContent.HeaderText");
            this.colLtContent.Name = "colLtContent";
            this.colLtContent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colLtContent.Width = 77;
            // 
            // colLinkTagCount
            // 
            this.colLinkTagCount.HeaderText = resources.GetString("colLinkTagCount.HeaderText");
            this.colLinkTagCount.Name = "colLinkTagCount";
            this.colLinkTagCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colLinkTagCount.Width = 77;
            // 
            // colBaiduWeight
            // 
            this.colBaiduWeight.HeaderText = resources.GetString("colBaiduWeight.HeaderText");
            this.colBaiduWeight.Name = "colBaiduWeight";
            this.colBaiduWeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colBaiduWeight.Width = 77;
            // 
            // colKeyWordCount
            // 
            this.colKeyWordCount.HeaderText = resources.GetString("colKeyWordCount.HeaderText");
            this.colKeyWordCount.Name = "colKeyWordCount";
            this.colKeyWordCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colKeyWordCount.Width = 77;
            // 
            // colSubmitHour
            // 
            this.colSubmitHour.HeaderText = resources.GetString("colSubmitHour.HeaderText");
            this.colSubmitHour.Name = "colSubmitHour";
            this.colSubmitHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colSubmitHour.Width = 77;
            // 
            // colRank
            // 
            this.colRank.HeaderText = resources.GetString("colRank.HeaderText");
            this.colRank.Name = "colRank";
            this.colRank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colRank.Width = 77;
            // 
            // colPublicHtml
            // 
            this.colPublicHtml.HeaderText = resources.GetString("colPublicHtml.HeaderText");
            this.colPublicHtml.Name = "colPublicHtml";
            this.colPublicHtml.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colPublicHtml.Width = 77;
            // 
            // colSiteUri
            // 
            this.colSiteUri.HeaderText = resources.GetString("colSiteUri.HeaderText");
            this.colSiteUri.Name = "colSiteUri";
            this.colSiteUri.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colSiteUri.Width = 77;
            // 
            // colHourConversion
            // 
            this.colHourConversion.HeaderText = resources.GetString("colHourConversion.HeaderText");
            this.colHourConversion.Name = "colHourConversion";
            this.colHourConversion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colHourConversion.Width = 77;
            // 
            // colAnchor
            // 
            this.colAnchor.HeaderText = resources.GetString("colAnchor.HeaderText");
            this.colAnchor.Name = "colAnchor";
            this.colAnchor.Width = 77;
            // 
            // colAnchorText
            // 
            this.colAnchorText.Name = "colAnchorText";
            // 
            // ImgList
            // 
            this.ImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImgList.ImageSize = new System.Drawing.Size(16, 16);
            this.ImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // colWeight
            // 
            this.colWeight.FillWeight = 8F;
            this.colWeight.HeaderText = resources.GetString("colWeight.HeaderText");
            this.colWeight.Name = MySiteColumnName.COLSITENAME;
            this.colWeight.Tag = "Column11";
            this.colWeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colPRank
            // 
            this.colPRank.FillWeight = 20F;
            this.colPRank.HeaderText = resources.GetString("colPRank.HeaderText");
            this.colPRank.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8342);
            this.colPRank.Tag = "Column12";
            this.colPRank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colPr
            // 
            this.colPr.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colPr.FillWeight = 7.3F;
            this.colPr.HeaderText = resources.GetString("colPr.HeaderText");
            this.colPr.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colPr.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colPr.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2820);
            this.colPr.Tag = "Column01";
            this.colPr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colPr.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // colConvertRate
            // 
            this.colConvertRate.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colConvertRate.FillWeight = 7.3F;
            this.colConvertRate.HeaderText = resources.GetString("colConvertRate.HeaderText");
            this.colConvertRate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colConvertRate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colConvertRate.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(3012);
            this.colConvertRate.Tag = "Column02";
            this.colConvertRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colConvertRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colConvertRate.TrackVisitedState = false;
            this.colConvertRate.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // colLaChain
            // 
            this.colLaChain.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colLaChain.FillWeight = 7.3F;
            this.colLaChain.HeaderText = resources.GetString("colLaChain.HeaderText");
            this.colLaChain.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colLaChain.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colLaChain.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2964);
            this.colLaChain.Tag = "Column03";
            this.colLaChain.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLaChain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colLaChain.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // colRLConvertRate
            // 
            this.colRLConvertRate.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colRLConvertRate.FillWeight = 7.3F;
            this.colRLConvertRate.HeaderText = resources.GetString("colRLConvertRate.HeaderText");
            this.colRLConvertRate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colRLConvertRate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colRLConvertRate.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2938);
            this.colRLConvertRate.Tag = "Column04";
            this.colRLConvertRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRLConvertRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colRLConvertRate.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // colCt
            // 
            this.colCt.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colCt.FillWeight = 5F;
            this.colCt.HeaderText = resources.GetString("colCt.HeaderText");
            this.colCt.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colCt.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colCt.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2840);
            this.colCt.Tag = "Column05";
            this.colCt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colCt.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // colPSize
            // 
            this.colPSize.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colPSize.FillWeight = 5F;
            this.colPSize.HeaderText = resources.GetString("colPSize.HeaderText");
            this.colPSize.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colPSize.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colPSize.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8388);
            this.colPSize.Tag = "Column06";
            this.colPSize.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colPSize.TrackVisitedState = false;
            this.colPSize.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // colHost
            // 
            this.colHost.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colHost.FillWeight = 7F;
            this.colHost.HeaderText = resources.GetString("colHost.HeaderText");
            this.colHost.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colHost.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colHost.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8360);
            this.colHost.Tag = "Column07";
            this.colHost.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // colIndexDate
            // 
            this.colIndexDate.FillWeight = 7F;
            this.colIndexDate.HeaderText = resources.GetString("colIndexDate.HeaderText");
            this.colIndexDate.Name = MySiteColumnName.COLBACKLINK;
            this.colIndexDate.Tag = "Column13";
            this.colIndexDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colKeyCount
            // 
            this.colKeyCount.FillWeight = 5F;
            this.colKeyCount.HeaderText = resources.GetString("colKeyCount.HeaderText");
            this.colKeyCount.Name = MySiteColumnName.COLLINKTYPE;
            this.colKeyCount.Tag = "Column14";
            this.colKeyCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colReferringSites
            // 
            this.colReferringSites.FillWeight = 8F;
            this.colReferringSites.HeaderText = resources.GetString("colReferringSites.HeaderText");
            this.colReferringSites.Name = MySiteColumnName.COLUPDATETIME;
            this.colReferringSites.Tag = "Column15";
            this.colReferringSites.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colHtml
            // 
            this.colHtml.ActiveLinkColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.colHtml.DefaultCellStyle = dataGridViewCellStyle3;
            this.colHtml.FillWeight = 7F;
            this.colHtml.HeaderText = resources.GetString("colHtml.HeaderText");
            this.colHtml.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colHtml.LinkColor = System.Drawing.Color.Black;
            this.colHtml.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(8414);
            this.colHtml.Tag = "Column08";
            this.colHtml.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colHtml.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // colTitle
            // 
            this.colTitle.ActiveLinkColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.colTitle.DefaultCellStyle = dataGridViewCellStyle4;
            this.colTitle.FillWeight = 10F;
            this.colTitle.HeaderText = resources.GetString("colTitle.HeaderText");
            this.colTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colTitle.LinkColor = System.Drawing.Color.Black;
            this.colTitle.Name = MySiteColumnName.COLOPERATION;
            this.colTitle.Tag = "Column09";
            this.colTitle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTitle.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // MySite
            // 
            this.Controls.Add(this.tabControlDisplay);
            this.Controls.Add(this.ucPageControl1);
            this.Name = "MySite";
            this.Size = new System.Drawing.Size(979, 562);
            this.Load += new System.EventHandler(this.MySite_Load);
            this.pnlBack.ResumeLayout(false);
            this.pnlBack.PerformLayout();
            this.tabControlDisplay.ResumeLayout(false);
            this.tabpSiteList.ResumeLayout(false);
            this.pnlTitleBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.CommonMenu commonMenu1;
        private System.Windows.Forms.ToolStripMenuItem miDisplayOption;
        private System.Windows.Forms.TabControl tabControlDisplay;
        private WinControlEx.UcPageControl ucPageControl1;
        private System.Windows.Forms.TabPage tabpSiteList;
        private System.Windows.Forms.Panel pnlTitleBottom;
        private System.Windows.Forms.TabPage tabpOther;
		private System.Windows.Forms.ImageList ImgList;
	    private System.Windows.Forms.Panel pnlBack;
	    private WinCommon.CommonControl.DataGridView.DataGridViewEx dataGridView1;
	    private Controls.FilterBar filterBar1;
        private CCWin.SkinControl.SkinButton btnRuleAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPRank;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colPr;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colConvertRate;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colLaChain;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colRLConvertRate;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colCt;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colPSize;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colHost;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndexDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReferringSites;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colHtml;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoogleWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpiderDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLtContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLinkTagCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBaiduWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyWordCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubmitHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPublicHtml;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSiteUri;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHourConversion;
        private System.Windows.Forms.DataGridViewLinkColumn colAnchor;
        private System.Windows.Forms.DataGridViewLinkColumn colMagnet;
        private System.Windows.Forms.DataGridViewLinkColumn colAnchorText;
    }
}
