/*
 * Lays out the site-list panel: a header with a keyword filter and select button above a
 * virtual-mode grid on the first tab, and a pager docked below the tabs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Lorvarix.LinkExchange.Common;
using WinCommon.Utility;
using CommUtility.DataStruct;
using Lorvarix.Data.Common;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CommUtility;
using GlobalShare.SeModel;
using Helpers;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite : UserControl, Lorvarix.LinkExchange.Common.IMainFunction
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// With VirtualMode on, grid cells are filled by the CellValueNeeded handler rather than
        /// stored rows, and header texts come from resource keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.filterBar1 = new Lorvarix.LinkExchange.Controls.FilterBar();
            this.btn18 = new CCWin.SkinControl.SkinButton();
            this.tabControlEx1 = new WinControlEx.UcPageControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.kryptonPanel1 = new System.Windows.Forms.Panel();
            this.siteGrid = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.contextMenuStrip1 = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.exportFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SiteListLinkColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Cols = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.webSiteDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WebSiteAgeLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trustYearTimeLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnzzTimeLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.verifywebsiteLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GqLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HMiaoshu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HDdown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.verifyRecordLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TupdateAt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HTupdateAt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPSubLinkColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.IPLinkLinkColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tableID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SitenameLinkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaiduWeight = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.baiduAllLinkLinkColumn = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.baiduLinkLinkColumn = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.sitesurlLinkColumn = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.tongjiLink = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.cnzzLink = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.LocalLinkLocationLinkColumn = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.trustRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.googlePageRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tdown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.withoutRuleLinkColumn = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.htmlPageDataGridViewLinkColumn = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.headerPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.siteGrid)).BeginInit();
            this.SuspendLayout();

            #region headerPanel
            this.headerPanel.Controls.Add(this.filterBar1);
            this.headerPanel.Controls.Add(this.btn18);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Padding = new System.Windows.Forms.Padding(0, 2, 4, 2);
            this.headerPanel.Size = new System.Drawing.Size(965, 28);
            this.headerPanel.TabIndex = 0;
            #endregion

            #region filterBar1
            this.filterBar1.AutoSize = true;
            this.filterBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.filterBar1.ShowClear = true;
            this.filterBar1.ShowSearch = true;
            this.filterBar1.Keyword = "";
            this.filterBar1.Location = new System.Drawing.Point(680, 2);
            this.filterBar1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.filterBar1.Name = "filterBar1";
            this.filterBar1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.filterBar1.AnchorMouseOutKeyword = -1;
            this.filterBar1.SelectedIndex = 0;
            this.filterBar1.Size = new System.Drawing.Size(206, 24);
            this.filterBar1.TabIndex = 4;
            this.filterBar1.KeywordSearch += new Lorvarix.LinkExchange.Controls.KeywordSearchHandler(this.MyoneKeywordSearch);
            this.filterBar1.KeywordCleared += new System.EventHandler(this.filterBar1_KeywordCleared);
            #endregion

            #region btn18
            this.btn18.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn18.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn18.DownBack = null;
            this.btn18.Location = new System.Drawing.Point(886, 2);
            this.btn18.MouseBack = null;
            this.btn18.Name = "btn18";
            this.btn18.NormlBack = null;
            this.btn18.Size = new System.Drawing.Size(75, 24);
            this.btn18.TabIndex = 3;
            this.btn18.Text = ResourceUtility.GetString("btn18");
            this.btn18.UseVisualStyleBackColor = true;
            this.btn18.Click += new System.EventHandler(this.btnSelect_Click);
            #endregion

            #region tabControlEx1
            this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControlEx1.Location = new System.Drawing.Point(0, 532);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.PageCount = 0;
            this.tabControlEx1.PageIndex = 1;
            this.tabControlEx1.PageRecordCount = 0;
            this.tabControlEx1.PageSize = 100;
            this.tabControlEx1.RecordCount = 0;
            this.tabControlEx1.Size = new System.Drawing.Size(979, 30);
            this.tabControlEx1.TabIndex = 2;
            this.tabControlEx1.OnPageing += new WinControlEx.EventPagingHandler(this.EventPageFooter);
            #endregion

            #region tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(150, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(979, 532);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 4;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            #endregion

            #region tabPage1
            this.tabPage1.Controls.Add(this.kryptonPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(971, 500);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = ResourceUtility.GetString("tabPage1");
            this.tabPage1.UseVisualStyleBackColor = true;
            #endregion

            #region kryptonPanel1
            this.kryptonPanel1.Controls.Add(this.siteGrid);
            this.kryptonPanel1.Controls.Add(this.headerPanel);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(3, 3);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(965, 494);
            this.kryptonPanel1.TabIndex = 4;
            #endregion

            #region siteGrid
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.siteGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.siteGrid.BackgroundColor = System.Drawing.Color.White;
            this.siteGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.siteGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.siteGrid.ColumnHeadersHeight = 32;
            this.siteGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tableID,
            this.SitenameLinkColumn,
            this.BaiduWeight,
            this.baiduAllLinkLinkColumn,
            this.baiduLinkLinkColumn,
            this.sitesurlLinkColumn,
            this.tongjiLink,
            this.cnzzLink,
            this.LocalLinkLocationLinkColumn,
            this.trustRank,
            this.googlePageRank,
            this.Tdown,
            this.withoutRuleLinkColumn,
            this.htmlPageDataGridViewLinkColumn});
            this.siteGrid.ContextMenuStrip = this.contextMenuStrip1;
            this.siteGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteGrid.GridColor = System.Drawing.Color.Gainsboro;
            this.siteGrid.Location = new System.Drawing.Point(0, 28);
            this.siteGrid.Name = "siteGrid";
            this.siteGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.siteGrid.RowTemplate.Height = 28;
            this.siteGrid.Size = new System.Drawing.Size(965, 466);
            this.siteGrid.TabIndex = 1;
            this.siteGrid.VirtualMode = true;
            this.siteGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.siteGrid_CellDoubleClick);
            this.siteGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.siteGrid_CellFormatting);
            this.siteGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewEx1_ColumnHeaderMouseClick);
            this.siteGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.siteGrid_CellValueNeeded);
            #endregion

            #region contextMenuStrip1
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.OwnerFunction = Lorvarix.LinkExchange.Common.FunctionEnum.SiteList;
            this.contextMenuStrip1.Size = new System.Drawing.Size(165, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            #endregion

            #region tabPage2
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(971, 500);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = ResourceUtility.GetString("tabPage2");
            this.tabPage2.UseVisualStyleBackColor = true;
            #endregion

            #region fstrip
            this.exportFileToolStripMenuItem.Name = "exportFileToolStripMenuItem";
            this.exportFileToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.exportFileToolStripMenuItem.Text = ResourceUtility.GetString("exportFileToolStripMenuItem");
            #endregion

            #region SiteListLinkColumn
            this.SiteListLinkColumn.HeaderText = ResourceUtility.GetString("SiteListLinkColumn");
            this.SiteListLinkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.SiteListLinkColumn.Name = "SiteListLinkColumn";
            this.SiteListLinkColumn.Width = 77;
            #endregion

            #region Cols
            this.Cols.HeaderText = ResourceUtility.GetString("sysColOrder");
            this.Cols.Name = "Cols";
            this.Cols.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Cols.Width = 77;
            #endregion

            #region webSiteDescription
            this.webSiteDescription.HeaderText = ResourceUtility.GetString("webSiteDescription");
            this.webSiteDescription.Name = "webSiteDescription";
            this.webSiteDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.webSiteDescription.Width = 77;
            #endregion

            #region WebSiteAgeLink
            this.WebSiteAgeLink.HeaderText = ResourceUtility.GetString("WebSiteAgeLink");
            this.WebSiteAgeLink.Name = "WebSiteAgeLink";
            this.WebSiteAgeLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.WebSiteAgeLink.Width = 77;
            #endregion

            #region trustYearTimeLink
            this.trustYearTimeLink.HeaderText = ResourceUtility.GetString("trustYearTimeLink");
            this.trustYearTimeLink.Name = "trustYearTimeLink";
            this.trustYearTimeLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.trustYearTimeLink.Width = 77;
            #endregion

            #region cnzzTimeLink
            this.cnzzTimeLink.HeaderText = ResourceUtility.GetString("cnzzTimeLink");
            this.cnzzTimeLink.Name = "cnzzTimeLink";
            this.cnzzTimeLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cnzzTimeLink.Width = 77;
            #endregion

            #region verifywebsiteLink
            this.verifywebsiteLink.HeaderText = ResourceUtility.GetString("sitesurlLinkColumn");
            this.verifywebsiteLink.Name = "verifywebsiteLink";
            this.verifywebsiteLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.verifywebsiteLink.Width = 77;
            #endregion

            #region GqLocation
            this.GqLocation.HeaderText = ResourceUtility.GetString("GqLocation");
            this.GqLocation.Name = "GqLocation";
            this.GqLocation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.GqLocation.Width = 77;
            #endregion

            #region HMiaoshu
            this.HMiaoshu.HeaderText = ResourceUtility.GetString("HMiaoshu");
            this.HMiaoshu.Name = "HMiaoshu";
            this.HMiaoshu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.HMiaoshu.Width = 77;
            #endregion

            #region HDdown
            this.HDdown.HeaderText = ResourceUtility.GetString("trustRank");
            this.HDdown.Name = "HDdown";
            this.HDdown.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.HDdown.Width = 77;
            #endregion

            #region verifyRecordLink
            this.verifyRecordLink.HeaderText = ResourceUtility.GetString("verifyRecordLink");
            this.verifyRecordLink.Name = "verifyRecordLink";
            this.verifyRecordLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.verifyRecordLink.Width = 77;
            #endregion

            #region TupdateAt
            this.TupdateAt.HeaderText = ResourceUtility.GetString("googlePageRank");
            this.TupdateAt.Name = "TupdateAt";
            this.TupdateAt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.TupdateAt.Width = 77;
            #endregion

            #region HTupdateAt
            this.HTupdateAt.HeaderText = ResourceUtility.GetString("Tdown");
            this.HTupdateAt.Name = "HTupdateAt";
            this.HTupdateAt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.HTupdateAt.Width = 77;
            #endregion

            #region IPSubLinkColumn
            this.IPSubLinkColumn.HeaderText = ResourceUtility.GetString("withoutRuleLinkColumn");
            this.IPSubLinkColumn.Name = "IPSubLinkColumn";
            this.IPSubLinkColumn.Width = 77;
            #endregion

            #region IPLinkLinkColumn
            this.IPLinkLinkColumn.Name = "IPLinkLinkColumn";
            #endregion

            #region iml
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            #endregion

            #region tableID
            this.tableID.FillWeight = 8F;
            this.tableID.HeaderText = ResourceUtility.GetString("sysColOrder");
            this.tableID.Name = "tableID";
            this.tableID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            #endregion

            #region SitenameLinkColumn
            this.SitenameLinkColumn.FillWeight = 20F;
            this.SitenameLinkColumn.HeaderText = ResourceUtility.GetString("SitenameLinkColumn");
            this.SitenameLinkColumn.Name = "SitenameLinkColumn";
            this.SitenameLinkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            #endregion

            #region BaiduWeight
            this.BaiduWeight.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.BaiduWeight.FillWeight = 7.3F;
            this.BaiduWeight.HeaderText = ResourceUtility.GetString("BaiduWeight");
            this.BaiduWeight.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.BaiduWeight.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.BaiduWeight.Name = "BaiduWeight";
            this.BaiduWeight.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BaiduWeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.BaiduWeight.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            #endregion

            #region baiduAll
            this.baiduAllLinkLinkColumn.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.baiduAllLinkLinkColumn.FillWeight = 7.3F;
            this.baiduAllLinkLinkColumn.HeaderText = ResourceUtility.GetString("baiduAllLinkLinkColumn");
            this.baiduAllLinkLinkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.baiduAllLinkLinkColumn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.baiduAllLinkLinkColumn.Name = "baiduAllLinkLinkColumn";
            this.baiduAllLinkLinkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.baiduAllLinkLinkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.baiduAllLinkLinkColumn.TrackVisitedState = false;
            this.baiduAllLinkLinkColumn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            #endregion

            #region baiduLinkLinkColumn
            this.baiduLinkLinkColumn.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.baiduLinkLinkColumn.FillWeight = 7.3F;
            this.baiduLinkLinkColumn.HeaderText = ResourceUtility.GetString("baiduLinkLinkColumn");
            this.baiduLinkLinkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.baiduLinkLinkColumn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.baiduLinkLinkColumn.Name = "baiduLinkLinkColumn";
            this.baiduLinkLinkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.baiduLinkLinkColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.baiduLinkLinkColumn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            #endregion

            #region sitesurlLinkColumn
            this.sitesurlLinkColumn.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.sitesurlLinkColumn.FillWeight = 7.3F;
            this.sitesurlLinkColumn.HeaderText = ResourceUtility.GetString("sitesurlLinkColumn");
            this.sitesurlLinkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.sitesurlLinkColumn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.sitesurlLinkColumn.Name = "sitesurlLinkColumn";
            this.sitesurlLinkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sitesurlLinkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.sitesurlLinkColumn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            #endregion

            #region tongjiLink
            this.tongjiLink.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.tongjiLink.FillWeight = 5F;
            this.tongjiLink.HeaderText = ResourceUtility.GetString("tongjiLink");
            this.tongjiLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.tongjiLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.tongjiLink.Name = "tongjiLink";
            this.tongjiLink.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tongjiLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.tongjiLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            #endregion

            #region cnzzLink
            this.cnzzLink.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.cnzzLink.FillWeight = 5F;
            this.cnzzLink.HeaderText = ResourceUtility.GetString("cnzzLink");
            this.cnzzLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.cnzzLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.cnzzLink.Name = "cnzzLink";
            this.cnzzLink.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cnzzLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cnzzLink.TrackVisitedState = false;
            this.cnzzLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            #endregion

            #region LocalLinkLocationLinkColumn
            this.LocalLinkLocationLinkColumn.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.LocalLinkLocationLinkColumn.FillWeight = 7F;
            this.LocalLinkLocationLinkColumn.HeaderText = ResourceUtility.GetString("LocalLinkLocationLinkColumn");
            this.LocalLinkLocationLinkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.LocalLinkLocationLinkColumn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.LocalLinkLocationLinkColumn.Name = "LocalLinkLocationLinkColumn";
            this.LocalLinkLocationLinkColumn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            #endregion

            #region trustRank
            this.trustRank.FillWeight = 7F;
            this.trustRank.HeaderText = ResourceUtility.GetString("trustRank");
            this.trustRank.Name = "trustRank";
            this.trustRank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            #endregion

            #region googlePageRank
            this.googlePageRank.FillWeight = 5F;
            this.googlePageRank.HeaderText = ResourceUtility.GetString("googlePageRank");
            this.googlePageRank.Name = "googlePageRank";
            this.googlePageRank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            #endregion

            #region Tdown
            this.Tdown.FillWeight = 8F;
            this.Tdown.HeaderText = ResourceUtility.GetString("Tdown");
            this.Tdown.Name = "Tdown";
            this.Tdown.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            #endregion

            #region withoutRuleLinkColumn
            this.withoutRuleLinkColumn.ActiveLinkColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.withoutRuleLinkColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.withoutRuleLinkColumn.FillWeight = 7F;
            this.withoutRuleLinkColumn.HeaderText = ResourceUtility.GetString("withoutRuleLinkColumn");
            this.withoutRuleLinkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.withoutRuleLinkColumn.LinkColor = System.Drawing.Color.Black;
            this.withoutRuleLinkColumn.Name = "withoutRuleLinkColumn";
            this.withoutRuleLinkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.withoutRuleLinkColumn.VisitedLinkColor = System.Drawing.Color.Black;
            #endregion

            #region htmlPageDataGridViewLinkColumn
            this.htmlPageDataGridViewLinkColumn.ActiveLinkColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.htmlPageDataGridViewLinkColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.htmlPageDataGridViewLinkColumn.FillWeight = 10F;
            this.htmlPageDataGridViewLinkColumn.HeaderText = ResourceUtility.GetString("htmlPageDataGridViewLinkColumn");
            this.htmlPageDataGridViewLinkColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.htmlPageDataGridViewLinkColumn.LinkColor = System.Drawing.Color.Black;
            this.htmlPageDataGridViewLinkColumn.Name = "htmlPageDataGridViewLinkColumn";
            this.htmlPageDataGridViewLinkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.htmlPageDataGridViewLinkColumn.VisitedLinkColor = System.Drawing.Color.Black;
            #endregion

            #region MyMembershipPage
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tabControlEx1);
            this.Name = "ok";
            this.Size = new System.Drawing.Size(979, 562);
            this.Load += new System.EventHandler(this.MyMembershipPage_Load);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.siteGrid)).EndInit();
            this.ResumeLayout(false);
            #endregion
        }
        #endregion
    }
}
