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
            this.tabPage0 = new TabPage();
            this.panelList = new Panel();
            this.gridLinks = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.column1 = new DataGridViewTextBoxColumn();
            this.column2 = new DataGridViewTextBoxColumn();
            this.column3 = new DataGridViewTextBoxColumn();
            this.column4 = new DataGridViewTextBoxColumn();
            this.column5 = new DataGridViewTextBoxColumn();
            this.column6 = new DataGridViewTextBoxColumn();
            this.column7 = new DataGridViewTextBoxColumn();
            this.column8 = new DataGridViewTextBoxColumn();
            this.column9 = new DataGridViewTextBoxColumn();
            this.column10 = new DataGridViewTextBoxColumn();
            this.column11 = new DataGridViewTextBoxColumn();
            this.column12 = new DataGridViewTextBoxColumn();
            this.column13 = new DataGridViewTextBoxColumn();
            this.column14 = new DataGridViewTextBoxColumn();
            this.column15 = new DataGridViewTextBoxColumn();
            this.column16 = new DataGridViewTextBoxColumn();
            this.column17 = new DataGridViewTextBoxColumn();
            this.column18 = new DataGridViewTextBoxColumn();
            this.column19 = new DataGridViewTextBoxColumn();
            this.column20 = new DataGridViewTextBoxColumn();
            this.linkColumn1 = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.linkColumn2 = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.commonMenu = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.panelToolbar = new Panel();
            this.labelToolbar = new Label();
            this.filterBar = new Lorvarix.LinkExchange.Controls.FilterBar();
            this.pageControl = new WinControlEx.UcPageControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabControl = new TabControl();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.labelFooter = new Label();
            this.columnExtra = new DataGridViewTextBoxColumn();
            this.tabPage0.SuspendLayout();
            this.panelList.SuspendLayout();
            ((ISupportInitialize)(this.gridLinks)).BeginInit();
            this.panelToolbar.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.panelList);
            this.tabPage0.Location = new Point(4, 28);
            this.tabPage0.Size = new Size(971, 500);
            this.tabPage0.TabIndex = 0;
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.gridLinks);
            this.panelList.Controls.Add(this.panelToolbar);
            this.panelList.Dock = DockStyle.Fill;
            this.panelList.Location = new Point(0, 0);
            this.panelList.Size = new Size(971, 500);
            this.panelList.TabIndex = 2;
            // 
            // gridLinks
            // 
            alternatingCellStyle.BackColor = Color.FromArgb(248, 248, 248);
            this.gridLinks.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.gridLinks.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gridLinks.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gridLinks.ColumnHeadersHeight = 32;
            this.gridLinks.Columns.AddRange(new DataGridViewColumn[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5,
            this.column6,
            this.column7,
            this.column8,
            this.column9,
            this.column10,
            this.column11,
            this.column12,
            this.column13,
            this.column14,
            this.column15,
            this.column16,
            this.column17,
            this.column18,
            this.column19,
            this.column20,
            this.linkColumn1,
            this.linkColumn2});
            this.gridLinks.ContextMenuStrip = this.commonMenu;
            this.gridLinks.Dock = DockStyle.Fill;
            this.gridLinks.Location = new Point(0, 28);
            this.gridLinks.RowHeadersDefaultCellStyle = headerCellStyle;
            this.gridLinks.RowTemplate.Height = 28;
            this.gridLinks.Size = new Size(971, 472);
            this.gridLinks.TabIndex = 0;
            this.gridLinks.VirtualMode = true;
            this.gridLinks.CellContentClick += new DataGridViewCellEventHandler(this.gridLinks_CellContentClick);
            this.gridLinks.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridLinks_CellFormatting);
            this.gridLinks.CellMouseDown += new DataGridViewCellMouseEventHandler(this.gridLinks_CellMouseDown);
            this.gridLinks.CellValueNeeded += new DataGridViewCellValueEventHandler(this.gridLinks_CellValueNeeded);
            this.gridLinks.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.gridLinks_ColumnHeaderMouseClick);
            // 
            // column1
            // 
            this.column1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column2
            // 
            this.column2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column3
            // 
            this.column3.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column4
            // 
            this.column4.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column5
            // 
            this.column5.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column6
            // 
            this.column6.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column7
            // 
            this.column7.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column8
            // 
            this.column8.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column9
            // 
            this.column9.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // column10
            // 
            this.column10.SortMode = DataGridViewColumnSortMode.Programmatic;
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
            this.commonMenu.OwnerFunction = FunctionEnum.InitiativeApply;
            this.commonMenu.Size = new Size(165, 82);
            this.commonMenu.Opening += new CancelEventHandler(this.commonMenu_Opening);
            this.commonMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.commonMenu_ItemClicked);
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.labelToolbar);
            this.panelToolbar.Controls.Add(this.filterBar);
            this.panelToolbar.Dock = DockStyle.Top;
            this.panelToolbar.Location = new Point(0, 0);
            this.panelToolbar.Padding = new Padding(0, 2, 4, 2);
            this.panelToolbar.Size = new Size(971, 28);
            this.panelToolbar.TabIndex = 1;
            // 
            // labelToolbar
            // 
            this.labelToolbar.AutoSize = true;
            this.labelToolbar.Location = new Point(3, 7);
            this.labelToolbar.Size = new Size(53, 12);
            this.labelToolbar.TabIndex = 1;
            // 
            // filterBar
            // 
            this.filterBar.AutoSize = true;
            this.filterBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.filterBar.Dock = DockStyle.Right;
            this.filterBar.Keyword = "";
            this.filterBar.Location = new Point(381, 2);
            this.filterBar.SelectedSiteType = -1;
            this.filterBar.SiteTypeIndex = 0;
            this.filterBar.Size = new Size(586, 24);
            this.filterBar.TabIndex = 3;
            this.filterBar.KeywordSearch += new Lorvarix.LinkExchange.Controls.KeywordSearchHandler(this.filterBar_KeywordSearch);
            this.filterBar.RefreshClick += new System.EventHandler(this.filterBar_RefreshClick);
            this.filterBar.SiteTypeSelected += new Lorvarix.LinkExchange.Controls.SiteTypeSelectedHandler(this.filterBar_SiteTypeSelected);
            // 
            // pageControl
            // 
            this.pageControl.Dock = DockStyle.Bottom;
            this.pageControl.Location = new Point(0, 532);
            this.pageControl.PageCount = 0;
            this.pageControl.PageIndex = 1;
            this.pageControl.PageRecordCount = 0;
            this.pageControl.PageSize = 100;
            this.pageControl.RecordCount = 0;
            this.pageControl.Size = new Size(979, 30);
            this.pageControl.TabIndex = 2;
            this.pageControl.EventPaging += new WinControlEx.EventPagingHandler(this.pageControl_Paging);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new Point(4, 28);
            this.tabPage1.Size = new Size(971, 500);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new Point(4, 28);
            this.tabPage2.Size = new Size(971, 500);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage0);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.ItemSize = new Size(150, 24);
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(979, 532);
            this.tabControl.SizeMode = TabSizeMode.Fixed;
            this.tabControl.TabIndex = 2;
            this.tabControl.Selected += new TabControlEventHandler(this.tabControl_Selected);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new Point(4, 28);
            this.tabPage3.Size = new Size(971, 500);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new Point(4, 28);
            this.tabPage4.Size = new Size(971, 500);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // labelFooter
            // 
            this.labelFooter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelFooter.AutoSize = true;
            this.labelFooter.Location = new Point(487, 541);
            this.labelFooter.Size = new Size(53, 12);
            this.labelFooter.TabIndex = 3;
            // 
            // LnkList
            // 
            this.Controls.Add(this.labelFooter);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pageControl);
            this.Size = new Size(979, 562);
            this.Load += new System.EventHandler(this.LnkList_Load);
            this.tabPage0.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            ((ISupportInitialize)(this.gridLinks)).EndInit();
            this.panelToolbar.ResumeLayout(false);
            this.panelToolbar.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
