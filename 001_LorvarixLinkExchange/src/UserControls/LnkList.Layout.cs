/*
 * Lays out a virtual-mode link grid and filter toolbar in the first tab, with a pager below.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        /// With VirtualMode on, cell values come from CellValueNeeded, and the first ten columns
        /// sort only in code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            this.tabPage1 = new TabPage();
            this.panel1 = new Panel();
            this.dataGridView = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.textColumn1 = new DataGridViewTextBoxColumn();
            this.textColumn2 = new DataGridViewTextBoxColumn();
            this.textColumn3 = new DataGridViewTextBoxColumn();
            this.textColumn4 = new DataGridViewTextBoxColumn();
            this.textColumn5 = new DataGridViewTextBoxColumn();
            this.textColumn6 = new DataGridViewTextBoxColumn();
            this.textColumn7 = new DataGridViewTextBoxColumn();
            this.textColumn8 = new DataGridViewTextBoxColumn();
            this.textColumn9 = new DataGridViewTextBoxColumn();
            this.textColumn10 = new DataGridViewTextBoxColumn();
            this.textColumn11 = new DataGridViewTextBoxColumn();
            this.textColumn12 = new DataGridViewTextBoxColumn();
            this.textColumn13 = new DataGridViewTextBoxColumn();
            this.textColumn14 = new DataGridViewTextBoxColumn();
            this.textColumn15 = new DataGridViewTextBoxColumn();
            this.textColumn16 = new DataGridViewTextBoxColumn();
            this.textColumn17 = new DataGridViewTextBoxColumn();
            this.textColumn18 = new DataGridViewTextBoxColumn();
            this.textColumn19 = new DataGridViewTextBoxColumn();
            this.textColumn20 = new DataGridViewTextBoxColumn();
            this.linkColumn1 = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.linkColumn2 = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.commonMenu = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.filterBar = new Lorvarix.LinkExchange.Controls.FilterBar();
            this.pageControl = new WinControlEx.UcPageControl();
            this.tabPage3 = new TabPage();
            this.tabPage5 = new TabPage();
            this.tabControl = new TabControl();
            this.tabPage2 = new TabPage();
            this.tabPage4 = new TabPage();
            this.label2 = new Label();
            this.textColumn21 = new DataGridViewTextBoxColumn();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new Point(4, 28);
            this.tabPage1.Size = new Size(971, 500);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Size = new Size(971, 500);
            this.panel1.TabIndex = 2;
            // 
            // dataGridView
            // 
            alternatingCellStyle.BackColor = Color.FromArgb(248, 248, 248);
            this.dataGridView.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView.ColumnHeadersHeight = 32;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.textColumn1,
            this.textColumn2,
            this.textColumn3,
            this.textColumn4,
            this.textColumn5,
            this.textColumn6,
            this.textColumn7,
            this.textColumn8,
            this.textColumn9,
            this.textColumn10,
            this.textColumn11,
            this.textColumn12,
            this.textColumn13,
            this.textColumn14,
            this.textColumn15,
            this.textColumn16,
            this.textColumn17,
            this.textColumn18,
            this.textColumn19,
            this.textColumn20,
            this.linkColumn1,
            this.linkColumn2});
            this.dataGridView.ContextMenuStrip = this.commonMenu;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new Point(0, 28);
            this.dataGridView.RowHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView.RowTemplate.Height = 28;
            this.dataGridView.Size = new Size(971, 472);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.ftLinkDataGridView_CellFormatting);
            this.dataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.LinkExchangeActionClick);
            this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.ftLinkDataGridView_CellMouseDown);
            // 
            // textColumn1
            // 
            this.textColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn2
            // 
            this.textColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn3
            // 
            this.textColumn3.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn4
            // 
            this.textColumn4.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn5
            // 
            this.textColumn5.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn6
            // 
            this.textColumn6.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn7
            // 
            this.textColumn7.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn8
            // 
            this.textColumn8.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn9
            // 
            this.textColumn9.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // textColumn10
            // 
            this.textColumn10.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // linkColumn1
            // 
            this.linkColumn1.ActiveLinkColor = Color.FromArgb(2, 110, 155);
            this.linkColumn1.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkColumn1.LinkColor = Color.FromArgb(2, 110, 155);
            this.linkColumn1.VisitedLinkColor = Color.FromArgb(2, 110, 155);
            // 
            // linkColumn2
            // 
            this.linkColumn2.ActiveLinkColor = Color.FromArgb(2, 110, 155);
            this.linkColumn2.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkColumn2.LinkColor = Color.FromArgb(2, 110, 155);
            this.linkColumn2.VisitedLinkColor = Color.FromArgb(2, 110, 155);
            // 
            // commonMenu
            // 
            this.commonMenu.ShowMenuFor = FunctionEnum.InitiativeApply;
            this.commonMenu.Size = new Size(165, 82);
            this.commonMenu.Opening += new CancelEventHandler(this.OnContextMenuStrip_Openning);
            this.commonMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.commonMenu_ItemClicked);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.filterBar);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Padding = new Padding(0, 2, 4, 2);
            this.panel2.Size = new Size(971, 28);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 7);
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 1;
            // 
            // filterBar
            // 
            this.filterBar.AutoSize = true;
            this.filterBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.filterBar.Dock = DockStyle.Right;
            this.filterBar.Keyword = "";
            this.filterBar.Location = new Point(381, 2);
            this.filterBar.SelectedSiteIndex = -1;
            this.filterBar.SelectedSiteTypeIndex = 0;
            this.filterBar.Size = new Size(586, 24);
            this.filterBar.TabIndex = 3;
            this.filterBar.KeywordSearch += new Lorvarix.LinkExchange.Controls.KeywordSearchHandler(this.OnKeywordSearch);
            this.filterBar.RefreshData += new System.EventHandler(this.OnRefreshClick);
            this.filterBar.SiteTypeSelected += new Lorvarix.LinkExchange.Controls.SiteTypeSelectedHandler(this.OnSiteTypeSelected);
            // 
            // pageControl
            // 
            this.pageControl.Dock = DockStyle.Bottom;
            this.pageControl.Location = new Point(0, 532);
            this.pageControl.PageCount = 0;
            this.pageControl.PageCurrent = 1;
            this.pageControl.PageSize = 100;
            this.pageControl.NMax = 0;
            this.pageControl.Size = new Size(979, 30);
            this.pageControl.TabIndex = 2;
            this.pageControl.EventPaging += new WinControlEx.EventPagingHandler(this.OnPageChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new Point(4, 28);
            this.tabPage3.Size = new Size(971, 500);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new Point(4, 28);
            this.tabPage5.Size = new Size(971, 500);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.ItemSize = new Size(150, 24);
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(979, 532);
            this.tabControl.SizeMode = TabSizeMode.Fixed;
            this.tabControl.TabIndex = 2;
            this.tabControl.Selected += new TabControlEventHandler(this.tabControl_Selected);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new Point(4, 28);
            this.tabPage2.Size = new Size(971, 500);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new Point(4, 28);
            this.tabPage4.Size = new Size(971, 500);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(487, 541);
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 3;
            // 
            // LnkList
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pageControl);
            this.Size = new Size(979, 562);
            this.Load += new System.EventHandler(this.LnkList_Load);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
