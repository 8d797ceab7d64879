namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCWin.CCSkinMain
    {
        private System.ComponentModel.IContainer components = null;

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxSite = new System.Windows.Forms.GroupBox();
            this.comboBoxCheckInterval = new System.Windows.Forms.ComboBox();
            this.comboBoxAlexa = new System.Windows.Forms.ComboBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.textBoxKeywords = new System.Windows.Forms.TextBox();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.labelAlexa = new System.Windows.Forms.Label();
            this.labelCheckInterval = new System.Windows.Forms.Label();
            this.textBoxTipType = new System.Windows.Forms.TextBox();
            this.labelTipType = new System.Windows.Forms.Label();
            this.textBoxHomepage = new System.Windows.Forms.TextBox();
            this.labelHomepage = new System.Windows.Forms.Label();
            this.buttonCancel = new CCWin.SkinControl.SkinButton();
            this.buttonAdd = new CCWin.SkinControl.SkinButton();
            this.flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.labelRequired = new System.Windows.Forms.Label();
            this.buttonModify = new CCWin.SkinControl.SkinButton();
            this.buttonDelete = new CCWin.SkinControl.SkinButton();
            this.groupBoxLinkB = new System.Windows.Forms.GroupBox();
            this.linkLabelB = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
            this.comboBoxLinkTypeB = new System.Windows.Forms.ComboBox();
            this.comboBoxCodeB = new System.Windows.Forms.ComboBox();
            this.comboBoxIntervalB = new System.Windows.Forms.ComboBox();
            this.labelDescriptionUnitB = new System.Windows.Forms.Label();
            this.labelExchangeUnitB = new System.Windows.Forms.Label();
            this.textBoxDescriptionB = new System.Windows.Forms.TextBox();
            this.labelDescriptionB = new System.Windows.Forms.Label();
            this.textBoxExchangeB = new System.Windows.Forms.TextBox();
            this.labelExchangeB = new System.Windows.Forms.Label();
            this.labelIndexedB = new System.Windows.Forms.Label();
            this.labelIntervalB = new System.Windows.Forms.Label();
            this.labelCodeB = new System.Windows.Forms.Label();
            this.buttonFetchB = new CCWin.SkinControl.SkinButton();
            this.labelNameB = new System.Windows.Forms.Label();
            this.groupBoxLinkA = new System.Windows.Forms.GroupBox();
            this.linkLabelA = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
            this.comboBoxIntervalA = new System.Windows.Forms.ComboBox();
            this.comboBoxStatusA = new System.Windows.Forms.ComboBox();
            this.labelDescriptionUnitA = new System.Windows.Forms.Label();
            this.labelRankUnitA = new System.Windows.Forms.Label();
            this.labelAlexaUnitA = new System.Windows.Forms.Label();
            this.labelValueUnitA = new System.Windows.Forms.Label();
            this.textBoxDescriptionA = new System.Windows.Forms.TextBox();
            this.labelDescriptionA = new System.Windows.Forms.Label();
            this.textBoxAlexaA = new System.Windows.Forms.TextBox();
            this.labelAlexaA = new System.Windows.Forms.Label();
            this.textBoxRankA = new System.Windows.Forms.TextBox();
            this.labelRankA = new System.Windows.Forms.Label();
            this.textBoxValueA = new System.Windows.Forms.TextBox();
            this.labelValueA = new System.Windows.Forms.Label();
            this.labelStatusA = new System.Windows.Forms.Label();
            this.labelIntervalA = new System.Windows.Forms.Label();
            this.buttonFetchA = new CCWin.SkinControl.SkinButton();
            this.labelNameA = new System.Windows.Forms.Label();
            this.toolTip = new CCWin.SkinToolTip(this.components);
            this.columnCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSiteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLink = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.groupBoxSite.SuspendLayout();
            this.flowLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.groupBoxLinkB.SuspendLayout();
            this.groupBoxLinkA.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSite
            // 
            this.groupBoxSite.Controls.Add(this.comboBoxCheckInterval);
            this.groupBoxSite.Controls.Add(this.comboBoxAlexa);
            this.groupBoxSite.Controls.Add(this.labelHint);
            this.groupBoxSite.Controls.Add(this.textBoxKeywords);
            this.groupBoxSite.Controls.Add(this.labelKeywords);
            this.groupBoxSite.Controls.Add(this.labelAlexa);
            this.groupBoxSite.Controls.Add(this.labelCheckInterval);
            this.groupBoxSite.Controls.Add(this.textBoxTipType);
            this.groupBoxSite.Controls.Add(this.labelTipType);
            this.groupBoxSite.Controls.Add(this.textBoxHomepage);
            this.groupBoxSite.Controls.Add(this.labelHomepage);
            this.groupBoxSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSite.Location = new System.Drawing.Point(13, 18);
            this.groupBoxSite.Name = "groupBoxSite";
            this.groupBoxSite.Size = new System.Drawing.Size(673, 187);
            this.groupBoxSite.TabIndex = 0;
            this.groupBoxSite.TabStop = false;
            this.groupBoxSite.Text = "网站属性";
            // 
            // comboBoxCheckInterval
            // 
            this.comboBoxCheckInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckInterval.FormattingEnabled = true;
            this.comboBoxCheckInterval.Location = new System.Drawing.Point(90, 61);
            this.comboBoxCheckInterval.Name = "comboBoxCheckInterval";
            this.comboBoxCheckInterval.Size = new System.Drawing.Size(100, 25);
            this.comboBoxCheckInterval.TabIndex = 5;
            // 
            // comboBoxAlexa
            // 
            this.comboBoxAlexa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlexa.FormattingEnabled = true;
            this.comboBoxAlexa.Location = new System.Drawing.Point(390, 61);
            this.comboBoxAlexa.Name = "comboBoxAlexa";
            this.comboBoxAlexa.Size = new System.Drawing.Size(100, 25);
            this.comboBoxAlexa.TabIndex = 7;
            // 
            // labelHint
            // 
            this.labelHint.ForeColor = System.Drawing.Color.Red;
            this.labelHint.Location = new System.Drawing.Point(399, 124);
            this.labelHint.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(227, 23);
            this.labelHint.TabIndex = 10;
            this.labelHint.Text = "";
            this.labelHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxKeywords
            // 
            this.textBoxKeywords.Location = new System.Drawing.Point(90, 95);
            this.textBoxKeywords.Multiline = true;
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxKeywords.Size = new System.Drawing.Size(301, 80);
            this.textBoxKeywords.TabIndex = 8;
            this.textBoxKeywords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKeywords_KeyDown);
            // 
            // labelKeywords
            // 
            this.labelKeywords.Location = new System.Drawing.Point(17, 124);
            this.labelKeywords.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.Size = new System.Drawing.Size(68, 23);
            this.labelKeywords.TabIndex = 9;
            this.labelKeywords.Text = "来路关键词:";
            this.labelKeywords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAlexa
            // 
            this.labelAlexa.Location = new System.Drawing.Point(320, 62);
            this.labelAlexa.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelAlexa.Name = "labelAlexa";
            this.labelAlexa.Size = new System.Drawing.Size(68, 23);
            this.labelAlexa.TabIndex = 6;
            this.labelAlexa.Text = "网站Alexa:";
            this.labelAlexa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCheckInterval
            // 
            this.labelCheckInterval.Location = new System.Drawing.Point(17, 62);
            this.labelCheckInterval.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelCheckInterval.Name = "labelCheckInterval";
            this.labelCheckInterval.Size = new System.Drawing.Size(68, 23);
            this.labelCheckInterval.TabIndex = 4;
            this.labelCheckInterval.Text = "检查间隔:";
            this.labelCheckInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTipType
            // 
            this.textBoxTipType.Location = new System.Drawing.Point(390, 26);
            this.textBoxTipType.Name = "textBoxTipType";
            this.textBoxTipType.Size = new System.Drawing.Size(202, 23);
            this.textBoxTipType.TabIndex = 3;
            // 
            // labelTipType
            // 
            this.labelTipType.Location = new System.Drawing.Point(320, 25);
            this.labelTipType.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelTipType.Name = "labelTipType";
            this.labelTipType.Size = new System.Drawing.Size(68, 23);
            this.labelTipType.TabIndex = 2;
            this.labelTipType.Text = "提示类型:";
            this.labelTipType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxHomepage
            // 
            this.textBoxHomepage.Location = new System.Drawing.Point(90, 26);
            this.textBoxHomepage.Name = "textBoxHomepage";
            this.textBoxHomepage.Size = new System.Drawing.Size(206, 23);
            this.textBoxHomepage.TabIndex = 1;
            // 
            // labelHomepage
            // 
            this.labelHomepage.Location = new System.Drawing.Point(17, 24);
            this.labelHomepage.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelHomepage.Name = "labelHomepage";
            this.labelHomepage.Size = new System.Drawing.Size(68, 23);
            this.labelHomepage.TabIndex = 0;
            this.labelHomepage.Text = "网站主页:";
            this.labelHomepage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonCancel
            // 
            this.buttonCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonCancel.DownBack = null;
            this.buttonCancel.Location = new System.Drawing.Point(416, 8);
            this.buttonCancel.MouseBack = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormlBack = null;
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonAdd.DownBack = null;
            this.buttonAdd.Location = new System.Drawing.Point(502, 8);
            this.buttonAdd.MouseBack = null;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.NormlBack = null;
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "用户中心";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // flowLayoutPanelMain
            // 
            this.flowLayoutPanelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.flowLayoutPanelMain.Controls.Add(this.groupBoxSite);
            this.flowLayoutPanelMain.Controls.Add(this.groupBoxLinkA);
            this.flowLayoutPanelMain.Controls.Add(this.groupBoxLinkB);
            this.flowLayoutPanelMain.Controls.Add(this.panelButtons);
            this.flowLayoutPanelMain.Location = new System.Drawing.Point(1, 28);
            this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
            this.flowLayoutPanelMain.Padding = new System.Windows.Forms.Padding(10, 15, 10, 10);
            this.flowLayoutPanelMain.Size = new System.Drawing.Size(698, 600);
            this.flowLayoutPanelMain.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.labelRequired);
            this.panelButtons.Controls.Add(this.buttonModify);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonAdd);
            this.panelButtons.Controls.Add(this.buttonDelete);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Location = new System.Drawing.Point(13, 556);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(673, 38);
            this.panelButtons.TabIndex = 0;
            // 
            // labelRequired
            // 
            this.labelRequired.AutoSize = true;
            this.labelRequired.Location = new System.Drawing.Point(9, 11);
            this.labelRequired.Name = "labelRequired";
            this.labelRequired.Size = new System.Drawing.Size(12, 17);
            this.labelRequired.TabIndex = 0;
            this.labelRequired.Text = "*";
            // 
            // buttonModify
            // 
            this.buttonModify.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonModify.DownBack = null;
            this.buttonModify.Location = new System.Drawing.Point(588, 8);
            this.buttonModify.MouseBack = null;
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.NormlBack = null;
            this.buttonModify.Size = new System.Drawing.Size(75, 23);
            this.buttonModify.TabIndex = 4;
            this.buttonModify.Text = "修改";
            this.toolTip.SetToolTip(this.buttonModify, "修改网站信息");
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonDelete.DownBack = null;
            this.buttonDelete.Location = new System.Drawing.Point(330, 8);
            this.buttonDelete.MouseBack = null;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.NormlBack = null;
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "删除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Visible = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // groupBoxLinkB
            // 
            this.groupBoxLinkB.Controls.Add(this.linkLabelB);
            this.groupBoxLinkB.Controls.Add(this.comboBoxLinkTypeB);
            this.groupBoxLinkB.Controls.Add(this.comboBoxCodeB);
            this.groupBoxLinkB.Controls.Add(this.comboBoxIntervalB);
            this.groupBoxLinkB.Controls.Add(this.labelDescriptionUnitB);
            this.groupBoxLinkB.Controls.Add(this.labelExchangeUnitB);
            this.groupBoxLinkB.Controls.Add(this.textBoxDescriptionB);
            this.groupBoxLinkB.Controls.Add(this.labelDescriptionB);
            this.groupBoxLinkB.Controls.Add(this.textBoxExchangeB);
            this.groupBoxLinkB.Controls.Add(this.labelExchangeB);
            this.groupBoxLinkB.Controls.Add(this.labelIndexedB);
            this.groupBoxLinkB.Controls.Add(this.labelIntervalB);
            this.groupBoxLinkB.Controls.Add(this.labelCodeB);
            this.groupBoxLinkB.Controls.Add(this.buttonFetchB);
            this.groupBoxLinkB.Controls.Add(this.labelNameB);
            this.groupBoxLinkB.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxLinkB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxLinkB.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLinkB.Location = new System.Drawing.Point(13, 403);
            this.groupBoxLinkB.Name = "groupBoxLinkB";
            this.groupBoxLinkB.Size = new System.Drawing.Size(673, 147);
            this.groupBoxLinkB.TabIndex = 0;
            this.groupBoxLinkB.TabStop = false;
            this.groupBoxLinkB.Text = "链接属性";
            // 
            // linkLabelB
            // 
            this.linkLabelB.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.linkLabelB.AutoSize = true;
            this.linkLabelB.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelB.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelB.LinkArea = new System.Windows.Forms.LinkArea(21, 4);
            this.linkLabelB.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelB.LinkColor = System.Drawing.Color.Blue;
            this.linkLabelB.Location = new System.Drawing.Point(112, -1);
            this.linkLabelB.Name = "linkLabelB";
            this.linkLabelB.Size = new System.Drawing.Size(351, 21);
            this.linkLabelB.TabIndex = 0;
            this.linkLabelB.TabStop = true;
            this.linkLabelB.Text = "http://files.example/seo/alexa/?site=www.baidu.com";
            this.linkLabelB.UseCompatibleTextRendering = true;
            this.linkLabelB.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // comboBoxLinkTypeB
            // 
            this.comboBoxLinkTypeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLinkTypeB.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxLinkTypeB.FormattingEnabled = true;
            this.comboBoxLinkTypeB.Items.AddRange(new object[] {
            "全部转换成文本链接",
            "全部转换成图片链接",
            "一方文本，一方图片"});
            this.comboBoxLinkTypeB.Location = new System.Drawing.Point(390, 58);
            this.comboBoxLinkTypeB.Name = "comboBoxLinkTypeB";
            this.comboBoxLinkTypeB.Size = new System.Drawing.Size(100, 25);
            this.comboBoxLinkTypeB.TabIndex = 8;
            // 
            // comboBoxCodeB
            // 
            this.comboBoxCodeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodeB.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxCodeB.FormattingEnabled = true;
            this.comboBoxCodeB.Location = new System.Drawing.Point(390, 24);
            this.comboBoxCodeB.Name = "comboBoxCodeB";
            this.comboBoxCodeB.Size = new System.Drawing.Size(100, 25);
            this.comboBoxCodeB.TabIndex = 4;
            // 
            // comboBoxIntervalB
            // 
            this.comboBoxIntervalB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntervalB.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxIntervalB.FormattingEnabled = true;
            this.comboBoxIntervalB.Location = new System.Drawing.Point(95, 58);
            this.comboBoxIntervalB.Name = "comboBoxIntervalB";
            this.comboBoxIntervalB.Size = new System.Drawing.Size(100, 25);
            this.comboBoxIntervalB.TabIndex = 6;
            // 
            // labelDescriptionUnitB
            // 
            this.labelDescriptionUnitB.AutoSize = true;
            this.labelDescriptionUnitB.Font = new System.Drawing.Font("宋体", 9F);
            this.labelDescriptionUnitB.ForeColor = System.Drawing.Color.DimGray;
            this.labelDescriptionUnitB.Location = new System.Drawing.Point(199, 96);
            this.labelDescriptionUnitB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelDescriptionUnitB.Name = "labelDescriptionUnitB";
            this.labelDescriptionUnitB.Size = new System.Drawing.Size(44, 17);
            this.labelDescriptionUnitB.TabIndex = 11;
            this.labelDescriptionUnitB.Text = "图标：";
            this.labelDescriptionUnitB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelExchangeUnitB
            // 
            this.labelExchangeUnitB.AutoSize = true;
            this.labelExchangeUnitB.Font = new System.Drawing.Font("宋体", 9F);
            this.labelExchangeUnitB.ForeColor = System.Drawing.Color.DimGray;
            this.labelExchangeUnitB.Location = new System.Drawing.Point(493, 96);
            this.labelExchangeUnitB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelExchangeUnitB.Name = "labelExchangeUnitB";
            this.labelExchangeUnitB.Size = new System.Drawing.Size(32, 17);
            this.labelExchangeUnitB.TabIndex = 14;
            this.labelExchangeUnitB.Text = "链接:";
            this.labelExchangeUnitB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxDescriptionB
            // 
            this.textBoxDescriptionB.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxDescriptionB.Location = new System.Drawing.Point(95, 93);
            this.textBoxDescriptionB.Name = "textBoxDescriptionB";
            this.textBoxDescriptionB.Size = new System.Drawing.Size(100, 23);
            this.textBoxDescriptionB.TabIndex = 10;
            this.textBoxDescriptionB.Text = "";
            // 
            // labelDescriptionB
            // 
            this.labelDescriptionB.Font = new System.Drawing.Font("宋体", 9F);
            this.labelDescriptionB.ForeColor = System.Drawing.Color.DimGray;
            this.labelDescriptionB.Location = new System.Drawing.Point(28, 93);
            this.labelDescriptionB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelDescriptionB.Name = "labelDescriptionB";
            this.labelDescriptionB.Size = new System.Drawing.Size(68, 23);
            this.labelDescriptionB.TabIndex = 9;
            this.labelDescriptionB.Text = "网站描述:";
            this.labelDescriptionB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxExchangeB
            // 
            this.textBoxExchangeB.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxExchangeB.Location = new System.Drawing.Point(390, 93);
            this.textBoxExchangeB.Name = "textBoxExchangeB";
            this.textBoxExchangeB.Size = new System.Drawing.Size(100, 23);
            this.textBoxExchangeB.TabIndex = 13;
            this.textBoxExchangeB.Text = "";
            // 
            // labelExchangeB
            // 
            this.labelExchangeB.Font = new System.Drawing.Font("宋体", 9F);
            this.labelExchangeB.ForeColor = System.Drawing.Color.DimGray;
            this.labelExchangeB.Location = new System.Drawing.Point(296, 93);
            this.labelExchangeB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelExchangeB.Name = "labelExchangeB";
            this.labelExchangeB.Size = new System.Drawing.Size(91, 23);
            this.labelExchangeB.TabIndex = 12;
            this.labelExchangeB.Text = "链接是否互换:";
            this.labelExchangeB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIndexedB
            // 
            this.labelIndexedB.Font = new System.Drawing.Font("宋体", 9F);
            this.labelIndexedB.ForeColor = System.Drawing.Color.DimGray;
            this.labelIndexedB.Location = new System.Drawing.Point(292, 59);
            this.labelIndexedB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelIndexedB.Name = "labelIndexedB";
            this.labelIndexedB.Size = new System.Drawing.Size(95, 23);
            this.labelIndexedB.TabIndex = 7;
            this.labelIndexedB.Text = "上次收录时间:";
            this.labelIndexedB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIntervalB
            // 
            this.labelIntervalB.Font = new System.Drawing.Font("宋体", 9F);
            this.labelIntervalB.ForeColor = System.Drawing.Color.DimGray;
            this.labelIntervalB.Location = new System.Drawing.Point(28, 59);
            this.labelIntervalB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelIntervalB.Name = "labelIntervalB";
            this.labelIntervalB.Size = new System.Drawing.Size(68, 23);
            this.labelIntervalB.TabIndex = 5;
            this.labelIntervalB.Text = "检查间隔:";
            this.labelIntervalB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCodeB
            // 
            this.labelCodeB.Font = new System.Drawing.Font("宋体", 9F);
            this.labelCodeB.ForeColor = System.Drawing.Color.DimGray;
            this.labelCodeB.Location = new System.Drawing.Point(278, 25);
            this.labelCodeB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelCodeB.Name = "labelCodeB";
            this.labelCodeB.Size = new System.Drawing.Size(109, 23);
            this.labelCodeB.TabIndex = 3;
            this.labelCodeB.Text = "登录验证码:";
            this.labelCodeB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonFetchB
            // 
            this.buttonFetchB.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonFetchB.DownBack = null;
            this.buttonFetchB.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonFetchB.ForeColor = System.Drawing.Color.DimGray;
            this.buttonFetchB.Location = new System.Drawing.Point(95, 25);
            this.buttonFetchB.MouseBack = null;
            this.buttonFetchB.Name = "buttonFetchB";
            this.buttonFetchB.NormlBack = null;
            this.buttonFetchB.Size = new System.Drawing.Size(95, 23);
            this.buttonFetchB.TabIndex = 2;
            this.buttonFetchB.Text = "获取网站信息";
            this.buttonFetchB.UseVisualStyleBackColor = true;
            this.buttonFetchB.Click += new System.EventHandler(this.buttonFetchB_Click);
            // 
            // labelNameB
            // 
            this.labelNameB.Font = new System.Drawing.Font("宋体", 9F);
            this.labelNameB.ForeColor = System.Drawing.Color.DimGray;
            this.labelNameB.Location = new System.Drawing.Point(28, 25);
            this.labelNameB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelNameB.Name = "labelNameB";
            this.labelNameB.Size = new System.Drawing.Size(68, 23);
            this.labelNameB.TabIndex = 1;
            this.labelNameB.Text = "网站名称:";
            this.labelNameB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxLinkA
            // 
            this.groupBoxLinkA.Controls.Add(this.linkLabelA);
            this.groupBoxLinkA.Controls.Add(this.comboBoxIntervalA);
            this.groupBoxLinkA.Controls.Add(this.comboBoxStatusA);
            this.groupBoxLinkA.Controls.Add(this.labelDescriptionUnitA);
            this.groupBoxLinkA.Controls.Add(this.labelRankUnitA);
            this.groupBoxLinkA.Controls.Add(this.labelAlexaUnitA);
            this.groupBoxLinkA.Controls.Add(this.labelValueUnitA);
            this.groupBoxLinkA.Controls.Add(this.textBoxDescriptionA);
            this.groupBoxLinkA.Controls.Add(this.labelDescriptionA);
            this.groupBoxLinkA.Controls.Add(this.textBoxAlexaA);
            this.groupBoxLinkA.Controls.Add(this.labelAlexaA);
            this.groupBoxLinkA.Controls.Add(this.textBoxRankA);
            this.groupBoxLinkA.Controls.Add(this.labelRankA);
            this.groupBoxLinkA.Controls.Add(this.textBoxValueA);
            this.groupBoxLinkA.Controls.Add(this.labelValueA);
            this.groupBoxLinkA.Controls.Add(this.labelStatusA);
            this.groupBoxLinkA.Controls.Add(this.labelIntervalA);
            this.groupBoxLinkA.Controls.Add(this.buttonFetchA);
            this.groupBoxLinkA.Controls.Add(this.labelNameA);
            this.groupBoxLinkA.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxLinkA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxLinkA.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLinkA.Location = new System.Drawing.Point(13, 211);
            this.groupBoxLinkA.Name = "groupBoxLinkA";
            this.groupBoxLinkA.Size = new System.Drawing.Size(673, 186);
            this.groupBoxLinkA.TabIndex = 0;
            this.groupBoxLinkA.TabStop = false;
            this.groupBoxLinkA.Text = "网站属性";
            // 
            // linkLabelA
            // 
            this.linkLabelA.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.linkLabelA.AutoSize = true;
            this.linkLabelA.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelA.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelA.LinkArea = new System.Windows.Forms.LinkArea(21, 4);
            this.linkLabelA.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelA.LinkColor = System.Drawing.Color.Blue;
            this.linkLabelA.Location = new System.Drawing.Point(112, 0);
            this.linkLabelA.Name = "linkLabelA";
            this.linkLabelA.Size = new System.Drawing.Size(351, 21);
            this.linkLabelA.TabIndex = 0;
            this.linkLabelA.TabStop = true;
            this.linkLabelA.Text = "http://wap.example/?modid=login&url=http%3A%2F%2Fwap.example%2F%3Fmodid%3Dexc" +
    "hange%26ac%3Dsitecp";
            this.linkLabelA.UseCompatibleTextRendering = true;
            this.linkLabelA.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // comboBoxIntervalA
            // 
            this.comboBoxIntervalA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntervalA.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxIntervalA.ForeColor = System.Drawing.Color.DimGray;
            this.comboBoxIntervalA.FormattingEnabled = true;
            this.comboBoxIntervalA.Location = new System.Drawing.Point(391, 31);
            this.comboBoxIntervalA.Name = "comboBoxIntervalA";
            this.comboBoxIntervalA.Size = new System.Drawing.Size(100, 25);
            this.comboBoxIntervalA.TabIndex = 4;
            // 
            // comboBoxStatusA
            // 
            this.comboBoxStatusA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatusA.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxStatusA.ForeColor = System.Drawing.Color.DimGray;
            this.comboBoxStatusA.FormattingEnabled = true;
            this.comboBoxStatusA.Location = new System.Drawing.Point(96, 64);
            this.comboBoxStatusA.Name = "comboBoxStatusA";
            this.comboBoxStatusA.Size = new System.Drawing.Size(100, 25);
            this.comboBoxStatusA.TabIndex = 6;
            // 
            // labelDescriptionUnitA
            // 
            this.labelDescriptionUnitA.AutoSize = true;
            this.labelDescriptionUnitA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelDescriptionUnitA.ForeColor = System.Drawing.Color.DimGray;
            this.labelDescriptionUnitA.Location = new System.Drawing.Point(493, 140);
            this.labelDescriptionUnitA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelDescriptionUnitA.Name = "labelDescriptionUnitA";
            this.labelDescriptionUnitA.Size = new System.Drawing.Size(44, 17);
            this.labelDescriptionUnitA.TabIndex = 18;
            this.labelDescriptionUnitA.Text = "图标：";
            this.labelDescriptionUnitA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRankUnitA
            // 
            this.labelRankUnitA.AutoSize = true;
            this.labelRankUnitA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelRankUnitA.ForeColor = System.Drawing.Color.DimGray;
            this.labelRankUnitA.Location = new System.Drawing.Point(493, 104);
            this.labelRankUnitA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelRankUnitA.Name = "labelRankUnitA";
            this.labelRankUnitA.Size = new System.Drawing.Size(32, 17);
            this.labelRankUnitA.TabIndex = 12;
            this.labelRankUnitA.Text = "链接:";
            this.labelRankUnitA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAlexaUnitA
            // 
            this.labelAlexaUnitA.AutoSize = true;
            this.labelAlexaUnitA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelAlexaUnitA.ForeColor = System.Drawing.Color.DimGray;
            this.labelAlexaUnitA.Location = new System.Drawing.Point(202, 141);
            this.labelAlexaUnitA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelAlexaUnitA.Name = "labelAlexaUnitA";
            this.labelAlexaUnitA.Size = new System.Drawing.Size(32, 17);
            this.labelAlexaUnitA.TabIndex = 15;
            this.labelAlexaUnitA.Text = "链接:";
            // 
            // labelValueUnitA
            // 
            this.labelValueUnitA.AutoSize = true;
            this.labelValueUnitA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelValueUnitA.ForeColor = System.Drawing.Color.DimGray;
            this.labelValueUnitA.Location = new System.Drawing.Point(202, 105);
            this.labelValueUnitA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelValueUnitA.Name = "labelValueUnitA";
            this.labelValueUnitA.Size = new System.Drawing.Size(32, 17);
            this.labelValueUnitA.TabIndex = 9;
            this.labelValueUnitA.Text = "链接:";
            // 
            // textBoxDescriptionA
            // 
            this.textBoxDescriptionA.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxDescriptionA.Location = new System.Drawing.Point(391, 138);
            this.textBoxDescriptionA.Name = "textBoxDescriptionA";
            this.textBoxDescriptionA.Size = new System.Drawing.Size(100, 23);
            this.textBoxDescriptionA.TabIndex = 17;
            this.textBoxDescriptionA.Text = "";
            // 
            // labelDescriptionA
            // 
            this.labelDescriptionA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelDescriptionA.ForeColor = System.Drawing.Color.DimGray;
            this.labelDescriptionA.Location = new System.Drawing.Point(320, 137);
            this.labelDescriptionA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelDescriptionA.Name = "labelDescriptionA";
            this.labelDescriptionA.Size = new System.Drawing.Size(68, 23);
            this.labelDescriptionA.TabIndex = 16;
            this.labelDescriptionA.Text = "网站描述:";
            this.labelDescriptionA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxAlexaA
            // 
            this.textBoxAlexaA.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxAlexaA.Location = new System.Drawing.Point(96, 138);
            this.textBoxAlexaA.Name = "textBoxAlexaA";
            this.textBoxAlexaA.Size = new System.Drawing.Size(100, 23);
            this.textBoxAlexaA.TabIndex = 14;
            this.textBoxAlexaA.Text = "";
            // 
            // labelAlexaA
            // 
            this.labelAlexaA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelAlexaA.ForeColor = System.Drawing.Color.DimGray;
            this.labelAlexaA.Location = new System.Drawing.Point(29, 137);
            this.labelAlexaA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelAlexaA.Name = "labelAlexaA";
            this.labelAlexaA.Size = new System.Drawing.Size(68, 23);
            this.labelAlexaA.TabIndex = 13;
            this.labelAlexaA.Text = "Alexa排名:";
            this.labelAlexaA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxRankA
            // 
            this.textBoxRankA.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxRankA.Location = new System.Drawing.Point(391, 102);
            this.textBoxRankA.Name = "textBoxRankA";
            this.textBoxRankA.Size = new System.Drawing.Size(100, 23);
            this.textBoxRankA.TabIndex = 11;
            this.textBoxRankA.Text = "";
            // 
            // labelRankA
            // 
            this.labelRankA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelRankA.ForeColor = System.Drawing.Color.DimGray;
            this.labelRankA.Location = new System.Drawing.Point(320, 101);
            this.labelRankA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelRankA.Name = "labelRankA";
            this.labelRankA.Size = new System.Drawing.Size(68, 23);
            this.labelRankA.TabIndex = 10;
            this.labelRankA.Text = "网站排名:";
            this.labelRankA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxValueA
            // 
            this.textBoxValueA.Font = new System.Drawing.Font("宋体", 9F);
            this.textBoxValueA.Location = new System.Drawing.Point(96, 102);
            this.textBoxValueA.Name = "textBoxValueA";
            this.textBoxValueA.Size = new System.Drawing.Size(100, 23);
            this.textBoxValueA.TabIndex = 8;
            this.textBoxValueA.Text = "";
            // 
            // labelValueA
            // 
            this.labelValueA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelValueA.ForeColor = System.Drawing.Color.DimGray;
            this.labelValueA.Location = new System.Drawing.Point(28, 101);
            this.labelValueA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelValueA.Name = "labelValueA";
            this.labelValueA.Size = new System.Drawing.Size(69, 23);
            this.labelValueA.TabIndex = 7;
            this.labelValueA.Text = "网站权重:";
            this.labelValueA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStatusA
            // 
            this.labelStatusA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelStatusA.ForeColor = System.Drawing.Color.DimGray;
            this.labelStatusA.Location = new System.Drawing.Point(29, 65);
            this.labelStatusA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelStatusA.Name = "labelStatusA";
            this.labelStatusA.Size = new System.Drawing.Size(68, 23);
            this.labelStatusA.TabIndex = 5;
            this.labelStatusA.Text = "请选择:";
            this.labelStatusA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIntervalA
            // 
            this.labelIntervalA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelIntervalA.ForeColor = System.Drawing.Color.DimGray;
            this.labelIntervalA.Location = new System.Drawing.Point(320, 31);
            this.labelIntervalA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelIntervalA.Name = "labelIntervalA";
            this.labelIntervalA.Size = new System.Drawing.Size(68, 23);
            this.labelIntervalA.TabIndex = 3;
            this.labelIntervalA.Text = "检查间隔:";
            this.labelIntervalA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonFetchA
            // 
            this.buttonFetchA.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonFetchA.DownBack = null;
            this.buttonFetchA.Font = new System.Drawing.Font("宋体", 9F);
            this.buttonFetchA.ForeColor = System.Drawing.Color.DimGray;
            this.buttonFetchA.Location = new System.Drawing.Point(96, 29);
            this.buttonFetchA.MouseBack = null;
            this.buttonFetchA.Name = "buttonFetchA";
            this.buttonFetchA.NormlBack = null;
            this.buttonFetchA.Size = new System.Drawing.Size(95, 23);
            this.buttonFetchA.TabIndex = 2;
            this.buttonFetchA.Text = "获取网站信息";
            this.buttonFetchA.UseVisualStyleBackColor = true;
            this.buttonFetchA.Click += new System.EventHandler(this.buttonFetchA_Click);
            // 
            // labelNameA
            // 
            this.labelNameA.Font = new System.Drawing.Font("宋体", 9F);
            this.labelNameA.ForeColor = System.Drawing.Color.DimGray;
            this.labelNameA.Location = new System.Drawing.Point(29, 29);
            this.labelNameA.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.labelNameA.Name = "labelNameA";
            this.labelNameA.Size = new System.Drawing.Size(68, 23);
            this.labelNameA.TabIndex = 1;
            this.labelNameA.Text = "网站名称:";
            this.labelNameA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.OwnerDraw = true;
            this.toolTip.ReshowDelay = 800;
            // 
            // columnCheck
            // 
            this.columnCheck.FillWeight = 8F;
            this.columnCheck.HeaderText = "";
            this.columnCheck.Name = "columnCheck";
            this.columnCheck.ReadOnly = true;
            this.columnCheck.Width = 50;
            // 
            // columnStatus
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnStatus.DefaultCellStyle = dataGridViewCellStyle1;
            this.columnStatus.FillWeight = 40F;
            this.columnStatus.HeaderText = "敬请期待";
            this.columnStatus.Name = "columnStatus";
            this.columnStatus.ReadOnly = true;
            this.columnStatus.Width = 200;
            // 
            // columnUrl
            // 
            this.columnUrl.FillWeight = 30F;
            this.columnUrl.HeaderText = "URL";
            this.columnUrl.Name = "columnUrl";
            this.columnUrl.Width = 130;
            // 
            // columnSiteName
            // 
            this.columnSiteName.FillWeight = 30F;
            this.columnSiteName.HeaderText = "网站名";
            this.columnSiteName.Name = "columnSiteName";
            this.columnSiteName.Width = 200;
            // 
            // columnLink
            // 
            this.columnLink.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.columnLink.HeaderText = "链接";
            this.columnLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.columnLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.columnLink.Name = "columnLink";
            this.columnLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.columnLink.Width = 50;
            // 
            // MySiteAdd
            // 
            this.ClientSize = new System.Drawing.Size(700, 629);
            this.Controls.Add(this.flowLayoutPanelMain);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MySiteAdd";
            this.Text = "用户中心";
            this.Load += new System.EventHandler(this.MySiteAdd_Load);
            this.groupBoxSite.ResumeLayout(false);
            this.groupBoxSite.PerformLayout();
            this.flowLayoutPanelMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.groupBoxLinkB.ResumeLayout(false);
            this.groupBoxLinkB.PerformLayout();
            this.groupBoxLinkA.ResumeLayout(false);
            this.groupBoxLinkA.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMain;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.GroupBox groupBoxSite;
        private System.Windows.Forms.GroupBox groupBoxLinkA;
        private System.Windows.Forms.GroupBox groupBoxLinkB;
        private System.Windows.Forms.ComboBox comboBoxCheckInterval;
        private System.Windows.Forms.ComboBox comboBoxAlexa;
        private System.Windows.Forms.Label labelHint;
        private System.Windows.Forms.TextBox textBoxKeywords;
        private System.Windows.Forms.Label labelKeywords;
        private System.Windows.Forms.Label labelAlexa;
        private System.Windows.Forms.Label labelCheckInterval;
        private System.Windows.Forms.TextBox textBoxTipType;
        private System.Windows.Forms.Label labelTipType;
        private System.Windows.Forms.TextBox textBoxHomepage;
        private System.Windows.Forms.Label labelHomepage;
        public CCWin.SkinControl.SkinButton buttonCancel;
        private CCWin.SkinControl.SkinButton buttonAdd;
        private System.Windows.Forms.Label labelRequired;
        private CCWin.SkinControl.SkinButton buttonModify;
        private CCWin.SkinControl.SkinButton buttonDelete;
        private Lorvarix.SEO.CustomControl.CustomLinkLabel linkLabelB;
        private System.Windows.Forms.ComboBox comboBoxLinkTypeB;
        private System.Windows.Forms.ComboBox comboBoxCodeB;
        private System.Windows.Forms.ComboBox comboBoxIntervalB;
        private System.Windows.Forms.Label labelDescriptionUnitB;
        private System.Windows.Forms.Label labelExchangeUnitB;
        private System.Windows.Forms.TextBox textBoxDescriptionB;
        private System.Windows.Forms.Label labelDescriptionB;
        private System.Windows.Forms.TextBox textBoxExchangeB;
        private System.Windows.Forms.Label labelExchangeB;
        private System.Windows.Forms.Label labelIndexedB;
        private System.Windows.Forms.Label labelIntervalB;
        private System.Windows.Forms.Label labelCodeB;
        private CCWin.SkinControl.SkinButton buttonFetchB;
        private System.Windows.Forms.Label labelNameB;
        private Lorvarix.SEO.CustomControl.CustomLinkLabel linkLabelA;
        private System.Windows.Forms.ComboBox comboBoxIntervalA;
        private System.Windows.Forms.ComboBox comboBoxStatusA;
        private System.Windows.Forms.Label labelDescriptionUnitA;
        private System.Windows.Forms.Label labelRankUnitA;
        private System.Windows.Forms.Label labelAlexaUnitA;
        private System.Windows.Forms.Label labelValueUnitA;
        private System.Windows.Forms.TextBox textBoxDescriptionA;
        private System.Windows.Forms.Label labelDescriptionA;
        private System.Windows.Forms.TextBox textBoxAlexaA;
        private System.Windows.Forms.Label labelAlexaA;
        private System.Windows.Forms.TextBox textBoxRankA;
        private System.Windows.Forms.Label labelRankA;
        private System.Windows.Forms.TextBox textBoxValueA;
        private System.Windows.Forms.Label labelValueA;
        private System.Windows.Forms.Label labelStatusA;
        private System.Windows.Forms.Label labelIntervalA;
        private CCWin.SkinControl.SkinButton buttonFetchA;
        private System.Windows.Forms.Label labelNameA;
        private CCWin.SkinToolTip toolTip;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSiteName;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn columnLink;
    }
}
