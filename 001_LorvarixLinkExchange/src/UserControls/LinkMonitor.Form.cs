#region using

using Lorvarix.LinkExchange.Common;
using System.Windows.Forms;
#endregion

namespace Lorvarix.LinkExchange.UserControls {
    
    /// <summary>
    /// 网站监控服务界面
    /// </summary>
    public partial class LinkMonitor :UserControl, IMainFunction
    {


        #region 监控服务界面
        /// <summary>
        /// 网站监控服务界面
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle;
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle;
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle;
            this.components = new System.ComponentModel.Container();
            alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.monitorTabPage = new System.Windows.Forms.TabPage();
            this.monitorGrid = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.selectColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.monitorTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.friendLinkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkPageUrlColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.domainColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myLinkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hasLinkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.matchColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pageRankColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textLinkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monitorLogColumn = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.commonMenu = new Lorvarix.LinkExchange.Controls.CommonMenu(this.components);
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.searchButton = new CCWin.SkinControl.SkinButton();
            this.keywordTextBox = new System.Windows.Forms.TextBox();
            this.startMonitorButton = new CCWin.SkinControl.SkinButton();
            this.refreshButton = new CCWin.SkinControl.SkinButton();
            this.iconButton = new CCWin.SkinControl.SkinButton();
            this.filterComboBox = new System.Windows.Forms.ComboBox();
            this.keywordLabel = new System.Windows.Forms.Label();
            this.exportButton = new CCWin.SkinControl.SkinButton();
            this.stopMonitorButton = new CCWin.SkinControl.SkinButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pagerControl = new WinControlEx.UcPageControl();
            this.tabControl.SuspendLayout();
            this.monitorTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monitorGrid)).BeginInit();
            this.toolbarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.monitorTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(150, 24);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "aXitSGopkU";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(881, 532);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            // 
            // monitorTabPage
            // 
            this.monitorTabPage.Controls.Add(this.monitorGrid);
            this.monitorTabPage.Controls.Add(this.toolbarPanel);
            this.monitorTabPage.Location = new System.Drawing.Point(4, 28);
            this.monitorTabPage.Name = "Thltf8EoMr";
            this.monitorTabPage.Size = new System.Drawing.Size(873, 500);
            this.monitorTabPage.TabIndex = 0;
            this.monitorTabPage.Text = "监测";
            this.monitorTabPage.UseVisualStyleBackColor = true;
            // 
            // monitorGrid
            // 
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.monitorGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.monitorGrid.BackgroundColor = System.Drawing.Color.White;
            this.monitorGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            this.monitorGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.monitorGrid.ColumnHeadersHeight = 32;
            this.monitorGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectColumn,
            this.monitorTimeColumn,
            this.friendLinkColumn,
            this.linkPageUrlColumn,
            this.domainColumn,
            this.myLinkColumn,
            this.hasLinkColumn,
            this.matchColumn,
            this.pageRankColumn,
            this.textLinkColumn,
            this.monitorLogColumn});
            this.monitorGrid.ContextMenuStrip = this.commonMenu;
            this.monitorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorGrid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.monitorGrid.Location = new System.Drawing.Point(0, 28);
            this.monitorGrid.Name = "n7K65S7PF3";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            this.monitorGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.monitorGrid.RowTemplate.Height = 28;
            this.monitorGrid.Size = new System.Drawing.Size(873, 472);
            this.monitorGrid.TabIndex = 3;
            this.monitorGrid.VirtualMode = true;
            this.monitorGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.monitorGrid_CellContentClick);
            this.monitorGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.monitorGrid_CellMouseClick);
            this.monitorGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.monitorGrid_CellValueNeeded);
            // 
            // selectColumn
            // 
            this.selectColumn.HeaderText = "选择";
            this.selectColumn.Name = "siR6HcDnhQ";
            // 
            // monitorTimeColumn
            // 
            this.monitorTimeColumn.FillWeight = 92.27977F;
            this.monitorTimeColumn.HeaderText = "监测时间";
            this.monitorTimeColumn.Name = "K8Y6tB5WyD";
            // 
            // friendLinkColumn
            // 
            this.friendLinkColumn.FillWeight = 126.1228F;
            this.friendLinkColumn.HeaderText = "友情链接";
            this.friendLinkColumn.Name = "WAS66cOCJp";
            this.friendLinkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // linkPageUrlColumn
            // 
            this.linkPageUrlColumn.FillWeight = 92.27977F;
            this.linkPageUrlColumn.HeaderText = "友情页地址";
            this.linkPageUrlColumn.Name = "IH36A5n4Zl";
            this.linkPageUrlColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // domainColumn
            // 
            this.domainColumn.FillWeight = 127.9188F;
            this.domainColumn.HeaderText = "域名";
            this.domainColumn.Name = "aDt6RF7HA5";
            this.domainColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // myLinkColumn
            // 
            this.myLinkColumn.FillWeight = 92.27977F;
            this.myLinkColumn.HeaderText = "我的LINK";
            this.myLinkColumn.Name = "mMw6wLbgZM";
            this.myLinkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // hasLinkColumn
            // 
            this.hasLinkColumn.FillWeight = 92.27977F;
            this.hasLinkColumn.HeaderText = "是否有链接";
            this.hasLinkColumn.Name = "eDI62awfPv";
            // 
            // matchColumn
            // 
            this.matchColumn.HeaderText = "匹配度";
            this.matchColumn.Name = "aLC6NgdEGB";
            this.matchColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // pageRankColumn
            // 
            this.pageRankColumn.FillWeight = 92.27977F;
            this.pageRankColumn.HeaderText = "PageRank";
            this.pageRankColumn.Name = "eAN6qvqG1E";
            // 
            // textLinkColumn
            // 
            this.textLinkColumn.FillWeight = 92.27977F;
            this.textLinkColumn.HeaderText = "文字链接";
            this.textLinkColumn.Name = "LF06mpSQUR";
            this.textLinkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // monitorLogColumn
            // 
            this.monitorLogColumn.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.monitorLogColumn.FillWeight = 92.27977F;
            this.monitorLogColumn.HeaderText = "监控记录";
            this.monitorLogColumn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.monitorLogColumn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this.monitorLogColumn.Name = "gpF6O9LSoY";
            this.monitorLogColumn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // commonMenu
            // 
            this.commonMenu.Name = "Vyr6nJHPW7";
            this.commonMenu.FunctionType = Lorvarix.LinkExchange.Common.FunctionEnum.MonitorList;
            this.commonMenu.Size = new System.Drawing.Size(142, 70);
            this.commonMenu.Opening += new System.ComponentModel.CancelEventHandler(this.commonMenu_Opening);
            this.commonMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.commonMenu_ItemClicked);
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.Controls.Add(this.searchButton);
            this.toolbarPanel.Controls.Add(this.keywordTextBox);
            this.toolbarPanel.Controls.Add(this.startMonitorButton);
            this.toolbarPanel.Controls.Add(this.refreshButton);
            this.toolbarPanel.Controls.Add(this.iconButton);
            this.toolbarPanel.Controls.Add(this.filterComboBox);
            this.toolbarPanel.Controls.Add(this.keywordLabel);
            this.toolbarPanel.Controls.Add(this.exportButton);
            this.toolbarPanel.Controls.Add(this.stopMonitorButton);
            this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarPanel.Location = new System.Drawing.Point(0, 0);
            this.toolbarPanel.Name = "Hr5tX1YvuZ";
            this.toolbarPanel.Padding = new System.Windows.Forms.Padding(0, 2, 4, 2);
            this.toolbarPanel.Size = new System.Drawing.Size(873, 28);
            this.toolbarPanel.TabIndex = 2;
            // 
            // searchButton
            // 
            this.searchButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.searchButton.DownBack = null;
            this.searchButton.Location = new System.Drawing.Point(615, 1);
            this.searchButton.MouseBack = null;
            this.searchButton.Name = "KA9699YHJY";
            this.searchButton.NormlBack = null;
            this.searchButton.Size = new System.Drawing.Size(60, 24);
            this.searchButton.TabIndex = 35;
            this.searchButton.Text = "搜索";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // keywordTextBox
            // 
            this.keywordTextBox.Location = new System.Drawing.Point(497, 2);
            this.keywordTextBox.Name = "Awy6TwHWtP";
            this.keywordTextBox.Size = new System.Drawing.Size(115, 21);
            this.keywordTextBox.TabIndex = 34;
            this.keywordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keywordTextBox_KeyDown);
            // 
            // startMonitorButton
            // 
            this.startMonitorButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.startMonitorButton.DownBack = null;
            this.startMonitorButton.Location = new System.Drawing.Point(3, 2);
            this.startMonitorButton.MouseBack = null;
            this.startMonitorButton.Name = "NsK6YuVFjR";
            this.startMonitorButton.NormlBack = null;
            this.startMonitorButton.Size = new System.Drawing.Size(75, 24);
            this.startMonitorButton.TabIndex = 33;
            this.startMonitorButton.Text = "开始监控";
            this.startMonitorButton.UseVisualStyleBackColor = true;
            this.startMonitorButton.Click += new System.EventHandler(this.startMonitorButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.refreshButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.refreshButton.DownBack = null;
            this.refreshButton.Location = new System.Drawing.Point(794, 2);
            this.refreshButton.MouseBack = null;
            this.refreshButton.Name = "CI46QkjgEy";
            this.refreshButton.NormlBack = null;
            this.refreshButton.Size = new System.Drawing.Size(75, 24);
            this.refreshButton.TabIndex = 32;
            this.refreshButton.Text = "刷新";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // iconButton
            // 
            this.iconButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.iconButton.DownBack = null;
            this.iconButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.iconButton.Location = new System.Drawing.Point(680, 2);
            this.iconButton.MouseBack = null;
            this.iconButton.Name = "vIS6ca9w5T";
            this.iconButton.NormlBack = null;
            this.iconButton.Size = new System.Drawing.Size(24, 24);
            this.iconButton.TabIndex = 20;
            this.iconButton.UseVisualStyleBackColor = true;
            this.iconButton.Click += new System.EventHandler(this.iconButton_Click);
            // 
            // filterComboBox
            // 
            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.ItemHeight = 12;
            this.filterComboBox.Location = new System.Drawing.Point(342, 1);
            this.filterComboBox.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.filterComboBox.Name = "T7xtzidVVO";
            this.filterComboBox.Size = new System.Drawing.Size(148, 20);
            this.filterComboBox.TabIndex = 31;
            this.filterComboBox.SelectedIndexChanged += new System.EventHandler(this.filterComboBox_SelectedIndexChanged);
            // 
            // keywordLabel
            // 
            this.keywordLabel.Location = new System.Drawing.Point(277, 2);
            this.keywordLabel.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.keywordLabel.Name = "H7qts0JDLw";
            this.keywordLabel.Size = new System.Drawing.Size(68, 23);
            this.keywordLabel.TabIndex = 28;
            this.keywordLabel.Text = "关键词：";
            this.keywordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // exportButton
            // 
            this.exportButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.exportButton.DownBack = null;
            this.exportButton.Location = new System.Drawing.Point(728, 2);
            this.exportButton.MouseBack = null;
            this.exportButton.Name = "dFNtiAmVj5";
            this.exportButton.NormlBack = null;
            this.exportButton.Size = new System.Drawing.Size(75, 24);
            this.exportButton.TabIndex = 3;
            this.exportButton.Text = "导出";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // stopMonitorButton
            // 
            this.stopMonitorButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.stopMonitorButton.DownBack = null;
            this.stopMonitorButton.Location = new System.Drawing.Point(810, 2);
            this.stopMonitorButton.MouseBack = null;
            this.stopMonitorButton.Name = "isKtDmwCn8";
            this.stopMonitorButton.NormlBack = null;
            this.stopMonitorButton.Size = new System.Drawing.Size(75, 24);
            this.stopMonitorButton.TabIndex = 2;
            this.stopMonitorButton.Text = "停止监控";
            this.stopMonitorButton.UseVisualStyleBackColor = true;
            this.stopMonitorButton.Click += new System.EventHandler(this.stopMonitorButton_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pagerControl
            // 
            this.pagerControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl.Location = new System.Drawing.Point(0, 532);
            this.pagerControl.Name = "pUdtW5K4XU";
            this.pagerControl.PageCount = 0;
            this.pagerControl.PageIndex = 1;
            this.pagerControl.PageNumber = 1;
            this.pagerControl.PageSize = 100;
            this.pagerControl.RecordCount = 0;
            this.pagerControl.Size = new System.Drawing.Size(881, 30);
            this.pagerControl.TabIndex = 2;
            this.pagerControl.Paging += new WinControlEx.EventPagingHandler(this.pagerControl_Paging);
            // 
            // LinkMonitor
            // 
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pagerControl);
            this.Name = "LinkMonitor";
            this.Size = new System.Drawing.Size(881, 562);
            this.Load += new System.EventHandler(this.LinkMonitor_Load);
            this.tabControl.ResumeLayout(false);
            this.monitorTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.monitorGrid)).EndInit();
            this.toolbarPanel.ResumeLayout(false);
            this.toolbarPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
    
}
