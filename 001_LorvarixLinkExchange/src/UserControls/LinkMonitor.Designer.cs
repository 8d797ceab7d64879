/*
 * Builds the monitor panel's controls: a grid under a top toolbar, with a pager at the bottom, and
 * wires each control's events to this class's handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using CCWin.SkinControl;
using SkinResource;
using Lorvarix.SEO.CustomControl.DataGridView;
using WinCommon.CommonControl.DataGridView;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LinkMonitor : UserControl, IMainFunction
	{
		/// <summary>
		/// The grid runs in virtual mode, so it stores no values and asks
		/// dataGridViewMonitor_CellValueNeeded for each visible cell. Layout is suspended until
		/// every control is added, so docking is computed once. The pager starts on page 1 with 100
		/// rows per page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
			this.tabControlMain = new TabControl();
			this.tabPageMonitor = new TabPage();
			this.dataGridViewSite = new DataGridViewEx();
			this.columnSelect = new DataGridViewCheckBoxColumn();
			this.column1 = new DataGridViewTextBoxColumn();
			this.column2 = new DataGridViewTextBoxColumn();
			this.column3 = new DataGridViewTextBoxColumn();
			this.column4 = new DataGridViewTextBoxColumn();
			this.column5 = new DataGridViewTextBoxColumn();
			this.column6 = new DataGridViewTextBoxColumn();
			this.column7 = new DataGridViewTextBoxColumn();
			this.column8 = new DataGridViewTextBoxColumn();
			this.column9 = new DataGridViewTextBoxColumn();
			this.columnLink = new CustomDataGridViewLinkColumn();
			this.commonMenu = new CommonMenu(this.components);
			this.panelTop = new Panel();
			this.skinButton1 = new SkinButton();
			this.textBoxSiteUrl = new TextBox();
			this.skinButton2 = new SkinButton();
			this.skinButton3 = new SkinButton();
			this.btnMenu = new SkinButton();
			this.comboBoxGroup = new ComboBox();
			this.labelGroup = new Label();
			this.skinButton4 = new SkinButton();
			this.skinButton5 = new SkinButton();
			this.imageListTab = new ImageList(this.components);
			this.pageControl = new UcPageControl();
			this.tabControlMain.SuspendLayout();
			this.tabPageMonitor.SuspendLayout();
			((ISupportInitialize)this.dataGridViewSite).BeginInit();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			this.tabControlMain.Controls.Add(this.tabPageMonitor);
			this.tabControlMain.Dock = DockStyle.Fill;
			this.tabControlMain.ItemSize = new Size(150, 24);
			this.tabControlMain.Location = new Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new Size(881, 532);
			this.tabControlMain.SizeMode = TabSizeMode.Fixed;
			this.tabControlMain.TabIndex = 0;
			this.tabPageMonitor.Controls.Add(this.dataGridViewSite);
			this.tabPageMonitor.Controls.Add(this.panelTop);
			this.tabPageMonitor.Location = new Point(4, 28);
			this.tabPageMonitor.Name = "tabPageMonitor";
			this.tabPageMonitor.Size = new Size(873, 500);
			this.tabPageMonitor.TabIndex = 0;
			this.tabPageMonitor.Text = "";
			this.tabPageMonitor.UseVisualStyleBackColor = true;
			alternatingRowStyle.BackColor = Color.FromArgb(248, 248, 248);
			this.dataGridViewSite.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
			this.dataGridViewSite.BackgroundColor = SystemColors.Window;
			this.dataGridViewSite.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = Color.White;
			this.dataGridViewSite.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dataGridViewSite.ColumnHeadersHeight = 32;
			this.dataGridViewSite.Columns.AddRange(new DataGridViewColumn[]
			{
				this.columnSelect,
				this.column1,
				this.column2,
				this.column3,
				this.column4,
				this.column5,
				this.column6,
				this.column7,
				this.column8,
				this.column9,
				this.columnLink
			});
			this.dataGridViewSite.ContextMenuStrip = this.commonMenu;
			this.dataGridViewSite.Dock = DockStyle.Fill;
			this.dataGridViewSite.GridColor = SystemColors.ControlLight;
			this.dataGridViewSite.Location = new Point(0, 28);
			this.dataGridViewSite.Name = "dataGridViewMonitor";
			rowStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			rowStyle.BackColor = Color.White;
			this.dataGridViewSite.RowsDefaultCellStyle = rowStyle;
			this.dataGridViewSite.RowTemplate.Height = 28;
			this.dataGridViewSite.Size = new Size(873, 472);
			this.dataGridViewSite.TabIndex = 3;
			this.dataGridViewSite.VirtualMode = true;
			this.dataGridViewSite.CellContentClick += new DataGridViewCellEventHandler(this.dgvLinkMonitor_CellClick);
			this.dataGridViewSite.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvLinkMonitor_CellMouseClick);
			this.dataGridViewSite.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dgvLinkMonitor_CellValueNeeded);
			this.columnSelect.HeaderText = "";
			this.columnSelect.Name = SiteListColumnName.colID;
			this.column1.FillWeight = 92.27977f;
			this.column1.HeaderText = "";
			this.column1.Name = SiteListColumnName.colMySite;
			this.column2.FillWeight = 126.1228f;
			this.column2.HeaderText = "";
			this.column2.Name = SiteListColumnName.colMyKeyword;
			this.column2.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column3.FillWeight = 92.27977f;
			this.column3.HeaderText = "";
			this.column3.Name = SiteListColumnName.colOtherSite;
			this.column3.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column4.FillWeight = 127.9188f;
			this.column4.HeaderText = "";
			this.column4.Name = SiteListColumnName.colOtherKeyword;
			this.column4.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column5.FillWeight = 92.27977f;
			this.column5.HeaderText = "";
			this.column5.Name = SiteListColumnName.colStatus;
			this.column5.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column6.FillWeight = 92.27977f;
			this.column6.HeaderText = "";
			this.column6.Name = SiteListColumnName.colExportLink;
			this.column7.HeaderText = "";
			this.column7.Name = SiteListColumnName.colBR;
			this.column7.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column8.FillWeight = 92.27977f;
			this.column8.HeaderText = "";
			this.column8.Name = SiteListColumnName.colGroupName;
			this.column9.FillWeight = 92.27977f;
			this.column9.HeaderText = "";
			this.column9.Name = SiteListColumnName.colUpdateTime;
			this.column9.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.columnLink.ActiveLinkColor = Color.FromArgb(2, 110, 155);
			this.columnLink.FillWeight = 92.27977f;
			this.columnLink.HeaderText = "";
			this.columnLink.LinkBehavior = LinkBehavior.NeverUnderline;
			this.columnLink.LinkColor = Color.FromArgb(2, 110, 155);
			this.columnLink.Name = SiteListColumnName.colOperation;
			this.columnLink.VisitedLinkColor = Color.FromArgb(2, 110, 155);
			this.commonMenu.Name = "contextMenu";
			this.commonMenu.ShowMenuFor = FunctionEnum.MonitorList;
			this.commonMenu.Size = new Size(142, 70);
			this.commonMenu.Opening += new CancelEventHandler(this.cmsMain_Opening);
			this.commonMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenu_ItemClicked);
			this.panelTop.Controls.Add(this.skinButton1);
			this.panelTop.Controls.Add(this.textBoxSiteUrl);
			this.panelTop.Controls.Add(this.skinButton2);
			this.panelTop.Controls.Add(this.skinButton3);
			this.panelTop.Controls.Add(this.btnMenu);
			this.panelTop.Controls.Add(this.comboBoxGroup);
			this.panelTop.Controls.Add(this.labelGroup);
			this.panelTop.Controls.Add(this.skinButton4);
			this.panelTop.Controls.Add(this.skinButton5);
			this.panelTop.Dock = DockStyle.Top;
			this.panelTop.Location = new Point(0, 0);
			this.panelTop.Name = "panelToolbar";
			this.panelTop.Padding = new Padding(0, 2, 4, 2);
			this.panelTop.Size = new Size(873, 28);
			this.panelTop.TabIndex = 2;
			this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinButton1.DownBack = null;
			this.skinButton1.Location = new Point(615, 1);
			this.skinButton1.MouseBack = null;
			this.skinButton1.Name = "buttonSearch";
			this.skinButton1.NormlBack = null;
			this.skinButton1.Size = new Size(60, 24);
			this.skinButton1.TabIndex = 35;
			this.skinButton1.Text = "";
			this.skinButton1.UseVisualStyleBackColor = true;
			this.skinButton1.Click += new EventHandler(this.btnSearch_Click);
			this.textBoxSiteUrl.Location = new Point(497, 2);
			this.textBoxSiteUrl.Name = "textBoxKeyword";
			this.textBoxSiteUrl.Size = new Size(115, 21);
			this.textBoxSiteUrl.TabIndex = 34;
			this.textBoxSiteUrl.KeyDown += new KeyEventHandler(this.txtSite_KeyDown);
			this.skinButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinButton2.DownBack = null;
			this.skinButton2.Location = new Point(3, 2);
			this.skinButton2.MouseBack = null;
			this.skinButton2.Name = "buttonToolbarLeft";
			this.skinButton2.NormlBack = null;
			this.skinButton2.Size = new Size(75, 24);
			this.skinButton2.TabIndex = 33;
			this.skinButton2.Text = "";
			this.skinButton2.UseVisualStyleBackColor = true;
			this.skinButton2.Click += new EventHandler(this.btn_monitorSiteAdd_Click);
			this.skinButton3.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinButton3.Dock = DockStyle.Right;
			this.skinButton3.DownBack = null;
			this.skinButton3.Location = new Point(794, 2);
			this.skinButton3.MouseBack = null;
			this.skinButton3.Name = "buttonToolbarRight";
			this.skinButton3.NormlBack = null;
			this.skinButton3.Size = new Size(75, 24);
			this.skinButton3.TabIndex = 32;
			this.skinButton3.Text = "";
			this.skinButton3.UseVisualStyleBackColor = true;
			this.skinButton3.Click += new EventHandler(this.btn_setting_Click);
			this.btnMenu.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnMenu.DownBack = null;
			this.btnMenu.DrawType = DrawStyle.Img;
			this.btnMenu.Location = new Point(680, 2);
			this.btnMenu.MouseBack = null;
			this.btnMenu.Name = "buttonIcon";
			this.btnMenu.NormlBack = null;
			this.btnMenu.Size = new Size(24, 24);
			this.btnMenu.TabIndex = 20;
			this.btnMenu.UseVisualStyleBackColor = true;
			this.btnMenu.Click += new EventHandler(this.btn_showAll_Click);
			this.comboBoxGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxGroup.ItemHeight = 12;
			this.comboBoxGroup.Location = new Point(342, 1);
			this.comboBoxGroup.Margin = new Padding(0, 3, 3, 3);
			this.comboBoxGroup.Name = "comboBoxFilter";
			this.comboBoxGroup.Size = new Size(148, 20);
			this.comboBoxGroup.TabIndex = 31;
			this.comboBoxGroup.SelectedIndexChanged += new EventHandler(this.OnDataReload);
			this.labelGroup.Location = new Point(277, 2);
			this.labelGroup.Margin = new Padding(3, 2, 0, 2);
			this.labelGroup.Name = "labelFilter";
			this.labelGroup.Size = new Size(68, 23);
			this.labelGroup.TabIndex = 28;
			this.labelGroup.Text = "";
			this.labelGroup.TextAlign = ContentAlignment.MiddleRight;
			this.skinButton4.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinButton4.DownBack = null;
			this.skinButton4.Location = new Point(728, 2);
			this.skinButton4.MouseBack = null;
			this.skinButton4.Name = "buttonToolbarA";
			this.skinButton4.NormlBack = null;
			this.skinButton4.Size = new Size(75, 24);
			this.skinButton4.TabIndex = 3;
			this.skinButton4.Text = "";
			this.skinButton4.UseVisualStyleBackColor = true;
			this.skinButton4.Click += new EventHandler(this.btnDelete_Click);
			this.skinButton5.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinButton5.DownBack = null;
			this.skinButton5.Location = new Point(810, 2);
			this.skinButton5.MouseBack = null;
			this.skinButton5.Name = "buttonToolbarB";
			this.skinButton5.NormlBack = null;
			this.skinButton5.Size = new Size(75, 24);
			this.skinButton5.TabIndex = 2;
			this.skinButton5.Text = "";
			this.skinButton5.UseVisualStyleBackColor = true;
			this.skinButton5.Click += new EventHandler(this.btn_batAdd_Click);
			this.imageListTab.ColorDepth = ColorDepth.Depth8Bit;
			this.imageListTab.ImageSize = new Size(16, 16);
			this.imageListTab.TransparentColor = Color.Transparent;
			this.pageControl.Dock = DockStyle.Bottom;
			this.pageControl.Location = new Point(0, 532);
			this.pageControl.Name = "pageControl";
			this.pageControl.PageCount = 0;
			this.pageControl.PageCurrent = 1;
			this.pageControl.PageSizeIndex = 1;
			this.pageControl.PageSize = 100;
			this.pageControl.NMax = 0;
			this.pageControl.Size = new Size(881, 30);
			this.pageControl.TabIndex = 2;
			this.pageControl.EventPaging += new EventPagingHandler(this.pageControl_PageChanged);
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.pageControl);
			this.Name = "LinkMonitor";
			this.Size = new Size(881, 562);
			this.Load += new EventHandler(this.LinkMonitor_Load);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageMonitor.ResumeLayout(false);
			((ISupportInitialize)this.dataGridViewSite).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
