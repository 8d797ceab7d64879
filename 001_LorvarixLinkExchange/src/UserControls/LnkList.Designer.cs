using System.Windows.Forms;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.CustomControl.DataGridView;
using WinCommon.CommonControl.DataGridView;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
    partial class LnkList
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.tabAll = new System.Windows.Forms.TabPage();
            this.panelContent = new System.Windows.Forms.Panel();
            this.dataGridViewEx = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSiteDomain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCooperationType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCooperationPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinkStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsValidate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSiteType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinkLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExchangeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExchangeLinkUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnchorText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnchorTextLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSearchKeyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRelatedSiteType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSiteTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTitleLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescriptionWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinkedPageAddress = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.colLinkReferenceAddress = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.commonMenu = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.filterBar = new Lorvarix.LinkExchange.Controls.FilterBar();
            this.ucPageControl1 = new WinControlEx.UcPageControl();
            this.tabExchanged = new System.Windows.Forms.TabPage();
            this.tabSympathy = new System.Windows.Forms.TabPage();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPending = new System.Windows.Forms.TabPage();
            this.tabRejected = new System.Windows.Forms.TabPage();
            this.labelStatus = new System.Windows.Forms.Label();
            this.colSiteStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabAll.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx)).BeginInit();
            this.panelTop.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAll
            // 
            this.tabAll.Controls.Add(this.panelContent);
            this.tabAll.Location = new System.Drawing.Point(4, 28);
            this.tabAll.Name = "tabAll";
            this.tabAll.Size = new System.Drawing.Size(971, 500);
            this.tabAll.TabIndex = 0;
            this.tabAll.Tag = "0";
            this.tabAll.Text = "所有外链";
            this.tabAll.UseVisualStyleBackColor = true;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.dataGridViewEx);
            this.panelContent.Controls.Add(this.panelTop);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(971, 500);
            this.panelContent.TabIndex = 2;
            // 
            // dataGridViewEx
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.dataGridViewEx.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewEx.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewEx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewEx.ColumnHeadersHeight = 32;
            this.dataGridViewEx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colSiteDomain,
            this.colPosition,
            this.colCooperationType,
            this.colCooperationPeriod,
            this.colLinkStatus,
            this.colIsValidate,
            this.colCreateDate,
            this.colSiteType,
            this.colLinkLength,
            this.colExchangeType,
            this.colExchangeLinkUser,
            this.colAnchorText,
            this.colAnchorTextLength,
            this.colSearchKeyword,
            this.colRelatedSiteType,
            this.colSiteTitle,
            this.colTitleLength,
            this.colDescriptionWord,
            this.colKeyword,
            this.colLinkedPageAddress,
            this.colLinkReferenceAddress});
            this.dataGridViewEx.ContextMenuStrip = this.commonMenu;
            this.dataGridViewEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEx.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewEx.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewEx.Name = "dataGridViewEx";
            this.dataGridViewEx.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewEx.RowTemplate.Height = 28;
            this.dataGridViewEx.Size = new System.Drawing.Size(971, 472);
            this.dataGridViewEx.TabIndex = 0;
            this.dataGridViewEx.VirtualMode = true;
            this.dataGridViewEx.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx_CellContentClick);
            this.dataGridViewEx.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewEx_CellFormatting);
            this.dataGridViewEx.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewEx_CellMouseDown);
            this.dataGridViewEx.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewEx_CellValueNeeded);
            this.dataGridViewEx.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewEx_ColumnHeaderMouseClick);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "编号";
            this.colIndex.Name = "colIndex";
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colSiteDomain
            // 
            this.colSiteDomain.HeaderText = "站点域名";
            this.colSiteDomain.Name = "colSiteDomain";
            this.colSiteDomain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colPosition
            // 
            this.colPosition.HeaderText = "展示位置";
            this.colPosition.Name = "colPosition";
            this.colPosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colCooperationType
            // 
            this.colCooperationType.HeaderText = "交换方式";
            this.colCooperationType.Name = "colCooperationType";
            this.colCooperationType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colCooperationPeriod
            // 
            this.colCooperationPeriod.HeaderText = "交换到期时间";
            this.colCooperationPeriod.Name = "colCooperationPeriod";
            this.colCooperationPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colLinkStatus
            // 
            this.colLinkStatus.HeaderText = "链接状态";
            this.colLinkStatus.Name = "colLinkStatus";
            this.colLinkStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colIsValidate
            // 
            this.colIsValidate.HeaderText = "链接有效性";
            this.colIsValidate.Name = "colIsValidate";
            this.colIsValidate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colCreateDate
            // 
            this.colCreateDate.HeaderText = "申请日期";
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colSiteType
            // 
            this.colSiteType.HeaderText = "站长类别";
            this.colSiteType.Name = "colSiteType";
            this.colSiteType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colLinkLength
            // 
            this.colLinkLength.HeaderText = "链接字数";
            this.colLinkLength.Name = "colLinkLength";
            this.colLinkLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colExchangeType
            // 
            this.colExchangeType.HeaderText = "交换方式";
            this.colExchangeType.Name = "colExchangeType";
            // 
            // colExchangeLinkUser
            // 
            this.colExchangeLinkUser.HeaderText = "交换人";
            this.colExchangeLinkUser.Name = "colExchangeLinkUser";
            // 
            // colAnchorText
            // 
            this.colAnchorText.HeaderText = "文本链接";
            this.colAnchorText.Name = "colAnchorText";
            // 
            // colAnchorTextLength
            // 
            this.colAnchorTextLength.HeaderText = "文本链接字数";
            this.colAnchorTextLength.Name = "colAnchorTextLength";
            // 
            // colSearchKeyword
            // 
            this.colSearchKeyword.HeaderText = "查找关键词";
            this.colSearchKeyword.Name = "colSearchKeyword";
            // 
            // colRelatedSiteType
            // 
            this.colRelatedSiteType.HeaderText = "关键词站点类型";
            this.colRelatedSiteType.Name = "colRelatedSiteType";
            // 
            // colSiteTitle
            // 
            this.colSiteTitle.HeaderText = "站点标题";
            this.colSiteTitle.Name = "colSiteTitle";
            // 
            // colTitleLength
            // 
            this.colTitleLength.HeaderText = "标题字数";
            this.colTitleLength.Name = "colTitleLength";
            // 
            // colDescriptionWord
            // 
            this.colDescriptionWord.HeaderText = "站点描述";
            this.colDescriptionWord.Name = "colDescriptionWord";
            // 
            // colKeyword
            // 
            this.colKeyword.HeaderText = "站点关键词";
            this.colKeyword.Name = "colKeyword";
            // 
            // colLinkedPageAddress
            // 
            this.colLinkedPageAddress.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colLinkedPageAddress.HeaderText = "引用地址";
            this.colLinkedPageAddress.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colLinkedPageAddress.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colLinkedPageAddress.Name = "colLinkedPageAddress";
            this.colLinkedPageAddress.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // colLinkReferenceAddress
            // 
            this.colLinkReferenceAddress.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colLinkReferenceAddress.HeaderText = "被引用地址";
            this.colLinkReferenceAddress.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colLinkReferenceAddress.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.colLinkReferenceAddress.Name = "colLinkReferenceAddress";
            this.colLinkReferenceAddress.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // commonMenu
            // 
            this.commonMenu.Name = "commonMenu";
            this.commonMenu.OwnerFunction = Lorvarix.LinkExchange.Common.FunctionEnum.InitiativeApply;
            this.commonMenu.Size = new System.Drawing.Size(165, 82);
            this.commonMenu.Opening += new System.ComponentModel.CancelEventHandler(this.commonMenu_Opening);
            this.commonMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.commonMenu_ItemClicked);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.filterBar);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(0, 2, 4, 2);
            this.panelTop.Size = new System.Drawing.Size(971, 28);
            this.panelTop.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "链接状态";
            // 
            // filterBar
            // 
            this.filterBar.AutoSize = true;
            this.filterBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.filterBar.Keyword = "";
            this.filterBar.Location = new System.Drawing.Point(381, 2);
            this.filterBar.Name = "filterBar";
            this.filterBar.SelectedIndex = -1;
            this.filterBar.SiteType = 0;
            this.filterBar.Size = new System.Drawing.Size(586, 24);
            this.filterBar.TabIndex = 3;
            this.filterBar.KeywordSearchEvent += new Lorvarix.LinkExchange.Controls.KeywordSearchHandler(this.filterBar_KeywordSearchEvent);
            this.filterBar.Load += new System.EventHandler(this.filterBar_Load);
            this.filterBar.SiteTypeSelectedEvent += new Lorvarix.LinkExchange.Controls.SiteTypeSelectedHandler(this.filterBar_SiteTypeSelectedEvent);
            // 
            // ucPageControl1
            // 
            this.ucPageControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPageControl1.Location = new System.Drawing.Point(0, 532);
            this.ucPageControl1.Name = "ucPageControl1";
            this.ucPageControl1.PageCount = 0;
            this.ucPageControl1.PageIndex = 1;
            this.ucPageControl1.PageSize = 0;
            this.ucPageControl1.PageTextWidth = 100;
            this.ucPageControl1.RecordCount = 0;
            this.ucPageControl1.Size = new System.Drawing.Size(979, 30);
            this.ucPageControl1.TabIndex = 2;
            this.ucPageControl1.PageEvent += new WinControlEx.EventPagingHandler(this.ucPageControl1_PageEvent);
            // 
            // tabExchanged
            // 
            this.tabExchanged.Location = new System.Drawing.Point(4, 28);
            this.tabExchanged.Name = "tabExchanged";
            this.tabExchanged.Size = new System.Drawing.Size(971, 500);
            this.tabExchanged.TabIndex = 1;
            this.tabExchanged.Tag = "1";
            this.tabExchanged.Text = "已交换外链";
            this.tabExchanged.UseVisualStyleBackColor = true;
            // 
            // tabSympathy
            // 
            this.tabSympathy.Location = new System.Drawing.Point(4, 28);
            this.tabSympathy.Name = "tabSympathy";
            this.tabSympathy.Size = new System.Drawing.Size(971, 500);
            this.tabSympathy.TabIndex = 2;
            this.tabSympathy.Text = "同情交换";
            this.tabSympathy.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabAll);
            this.tabControl.Controls.Add(this.tabPending);
            this.tabControl.Controls.Add(this.tabExchanged);
            this.tabControl.Controls.Add(this.tabRejected);
            this.tabControl.Controls.Add(this.tabSympathy);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(150, 24);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(979, 532);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 2;
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            // 
            // tabPending
            // 
            this.tabPending.Location = new System.Drawing.Point(4, 28);
            this.tabPending.Name = "tabPending";
            this.tabPending.Size = new System.Drawing.Size(971, 500);
            this.tabPending.TabIndex = 3;
            this.tabPending.Tag = "2";
            this.tabPending.Text = "待审核外链";
            this.tabPending.UseVisualStyleBackColor = true;
            // 
            // tabRejected
            // 
            this.tabRejected.Location = new System.Drawing.Point(4, 28);
            this.tabRejected.Name = "tabRejected";
            this.tabRejected.Size = new System.Drawing.Size(971, 500);
            this.tabRejected.TabIndex = 4;
            this.tabRejected.Tag = "3";
            this.tabRejected.Text = "已拒绝外链";
            this.tabRejected.UseVisualStyleBackColor = true;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelStatus.ForeColor = System.Drawing.Color.Red;
            this.labelStatus.Location = new System.Drawing.Point(487, 541);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(53, 12);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "链接状态";
            // 
            // colSiteStatus
            // 
            this.colSiteStatus.HeaderText = "站点状态";
            this.colSiteStatus.Name = "colSiteStatus";
            // 
            // LnkList
            // 
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.ucPageControl1);
            this.Name = "LnkList";
            this.Size = new System.Drawing.Size(979, 562);
            this.Load += new System.EventHandler(this.LnkList_Load);
            this.tabAll.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private TabPage tabAll;
        private Panel panelContent;
        public DataGridViewEx dataGridViewEx;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colSiteDomain;
        private DataGridViewTextBoxColumn colPosition;
        private DataGridViewTextBoxColumn colCooperationType;
        private DataGridViewTextBoxColumn colCooperationPeriod;
        private DataGridViewTextBoxColumn colLinkStatus;
        private DataGridViewTextBoxColumn colIsValidate;
        private DataGridViewTextBoxColumn colCreateDate;
        private DataGridViewTextBoxColumn colSiteType;
        private DataGridViewTextBoxColumn colLinkLength;
        private DataGridViewTextBoxColumn colExchangeType;
        private DataGridViewTextBoxColumn colExchangeLinkUser;
        private DataGridViewTextBoxColumn colAnchorText;
        private DataGridViewTextBoxColumn colAnchorTextLength;
        private DataGridViewTextBoxColumn colSearchKeyword;
        private DataGridViewTextBoxColumn colRelatedSiteType;
        private DataGridViewTextBoxColumn colSiteTitle;
        private DataGridViewTextBoxColumn colTitleLength;
        private DataGridViewTextBoxColumn colDescriptionWord;
        private DataGridViewTextBoxColumn colKeyword;
        private CustomDataGridViewLinkColumn colLinkedPageAddress;
        private CustomDataGridViewLinkColumn colLinkReferenceAddress;
        private CommonMenu commonMenu;
        private Panel panelTop;
        private Label label1;
        private FilterBar filterBar;
        private UcPageControl ucPageControl1;
        private TabPage tabExchanged;
        private TabPage tabSympathy;
        private TabControl tabControl;
        private TabPage tabPending;
        private TabPage tabRejected;
        private Label labelStatus;
        private DataGridViewTextBoxColumn colSiteStatus;
    }
}
