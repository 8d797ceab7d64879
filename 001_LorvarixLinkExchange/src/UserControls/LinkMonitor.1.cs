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
using Lorvarix.LinkExchange.Modal;
using Lorvarix.LinkExchange.UserControls.LinkMonitorUserControl;
using Lorvarix.SEO.BLL;
using Lorvarix.SEO.Entity;
using Lorvarix.SEO.Enums;
using CCWin.SkinControl;
using SkinResource;
using Lorvarix.SEO.CustomControl.DataGridView;
using Lorvarix.Utility;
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
			this.dataGridViewMonitor = new DataGridViewEx();
			this.columnCheck = new DataGridViewCheckBoxColumn();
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
			this.contextMenu = new CommonMenu(this.components);
			this.panelToolbar = new Panel();
			this.buttonSearch = new SkinButton();
			this.textBoxKeyword = new TextBox();
			this.buttonToolbarLeft = new SkinButton();
			this.buttonToolbarRight = new SkinButton();
			this.buttonIcon = new SkinButton();
			this.comboBoxFilter = new ComboBox();
			this.labelFilter = new Label();
			this.buttonToolbarA = new SkinButton();
			this.buttonToolbarB = new SkinButton();
			this.imageList = new ImageList(this.components);
			this.pageControl = new UcPageControl();
			this.tabControlMain.SuspendLayout();
			this.tabPageMonitor.SuspendLayout();
			((ISupportInitialize)this.dataGridViewMonitor).BeginInit();
			this.panelToolbar.SuspendLayout();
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
			this.tabPageMonitor.Controls.Add(this.dataGridViewMonitor);
			this.tabPageMonitor.Controls.Add(this.panelToolbar);
			this.tabPageMonitor.Location = new Point(4, 28);
			this.tabPageMonitor.Name = "tabPageMonitor";
			this.tabPageMonitor.Size = new Size(873, 500);
			this.tabPageMonitor.TabIndex = 0;
			this.tabPageMonitor.Text = "";
			this.tabPageMonitor.UseVisualStyleBackColor = true;
			alternatingRowStyle.BackColor = Color.FromArgb(248, 248, 248);
			this.dataGridViewMonitor.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
			this.dataGridViewMonitor.BackgroundColor = SystemColors.Window;
			this.dataGridViewMonitor.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = Color.White;
			this.dataGridViewMonitor.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dataGridViewMonitor.ColumnHeadersHeight = 32;
			this.dataGridViewMonitor.Columns.AddRange(new DataGridViewColumn[]
			{
				this.columnCheck,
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
			this.dataGridViewMonitor.ContextMenuStrip = this.contextMenu;
			this.dataGridViewMonitor.Dock = DockStyle.Fill;
			this.dataGridViewMonitor.GridColor = SystemColors.ControlLight;
			this.dataGridViewMonitor.Location = new Point(0, 28);
			this.dataGridViewMonitor.Name = "dataGridViewMonitor";
			rowStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			rowStyle.BackColor = Color.White;
			this.dataGridViewMonitor.RowsDefaultCellStyle = rowStyle;
			this.dataGridViewMonitor.RowTemplate.Height = 28;
			this.dataGridViewMonitor.Size = new Size(873, 472);
			this.dataGridViewMonitor.TabIndex = 3;
			this.dataGridViewMonitor.VirtualMode = true;
			this.dataGridViewMonitor.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewMonitor_CellContentClick);
			this.dataGridViewMonitor.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewMonitor_CellMouseDown);
			this.dataGridViewMonitor.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewMonitor_CellValueNeeded);
			this.columnCheck.HeaderText = "";
			this.columnCheck.Name = "columnCheck";
			this.column1.FillWeight = 92.27977f;
			this.column1.HeaderText = "";
			this.column1.Name = "column1";
			this.column2.FillWeight = 126.1228f;
			this.column2.HeaderText = "";
			this.column2.Name = "column2";
			this.column2.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column3.FillWeight = 92.27977f;
			this.column3.HeaderText = "";
			this.column3.Name = "column3";
			this.column3.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column4.FillWeight = 127.9188f;
			this.column4.HeaderText = "";
			this.column4.Name = "column4";
			this.column4.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column5.FillWeight = 92.27977f;
			this.column5.HeaderText = "";
			this.column5.Name = "column5";
			this.column5.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column6.FillWeight = 92.27977f;
			this.column6.HeaderText = "";
			this.column6.Name = "column6";
			this.column7.HeaderText = "";
			this.column7.Name = "column7";
			this.column7.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.column8.FillWeight = 92.27977f;
			this.column8.HeaderText = "";
			this.column8.Name = "column8";
			this.column9.FillWeight = 92.27977f;
			this.column9.HeaderText = "";
			this.column9.Name = "column9";
			this.column9.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.columnLink.ActiveLinkColor = Color.FromArgb(2, 110, 155);
			this.columnLink.FillWeight = 92.27977f;
			this.columnLink.HeaderText = "";
			this.columnLink.LinkBehavior = LinkBehavior.NeverUnderline;
			this.columnLink.LinkColor = Color.FromArgb(2, 110, 155);
			this.columnLink.Name = "columnLink";
			this.columnLink.VisitedLinkColor = Color.FromArgb(2, 110, 155);
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.PageFunction = FunctionEnum.MonitorList;
			this.contextMenu.Size = new Size(142, 70);
			this.contextMenu.Opening += new CancelEventHandler(this.contextMenu_Opening);
			this.contextMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenu_ItemClicked);
			this.panelToolbar.Controls.Add(this.buttonSearch);
			this.panelToolbar.Controls.Add(this.textBoxKeyword);
			this.panelToolbar.Controls.Add(this.buttonToolbarLeft);
			this.panelToolbar.Controls.Add(this.buttonToolbarRight);
			this.panelToolbar.Controls.Add(this.buttonIcon);
			this.panelToolbar.Controls.Add(this.comboBoxFilter);
			this.panelToolbar.Controls.Add(this.labelFilter);
			this.panelToolbar.Controls.Add(this.buttonToolbarA);
			this.panelToolbar.Controls.Add(this.buttonToolbarB);
			this.panelToolbar.Dock = DockStyle.Top;
			this.panelToolbar.Location = new Point(0, 0);
			this.panelToolbar.Name = "panelToolbar";
			this.panelToolbar.Padding = new Padding(0, 2, 4, 2);
			this.panelToolbar.Size = new Size(873, 28);
			this.panelToolbar.TabIndex = 2;
			this.buttonSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.buttonSearch.DownBack = null;
			this.buttonSearch.Location = new Point(615, 1);
			this.buttonSearch.MouseBack = null;
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.NormlBack = null;
			this.buttonSearch.Size = new Size(60, 24);
			this.buttonSearch.TabIndex = 35;
			this.buttonSearch.Text = "";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
			this.textBoxKeyword.Location = new Point(497, 2);
			this.textBoxKeyword.Name = "textBoxKeyword";
			this.textBoxKeyword.Size = new Size(115, 21);
			this.textBoxKeyword.TabIndex = 34;
			this.textBoxKeyword.KeyDown += new KeyEventHandler(this.textBoxKeyword_KeyDown);
			this.buttonToolbarLeft.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.buttonToolbarLeft.DownBack = null;
			this.buttonToolbarLeft.Location = new Point(3, 2);
			this.buttonToolbarLeft.MouseBack = null;
			this.buttonToolbarLeft.Name = "buttonToolbarLeft";
			this.buttonToolbarLeft.NormlBack = null;
			this.buttonToolbarLeft.Size = new Size(75, 24);
			this.buttonToolbarLeft.TabIndex = 33;
			this.buttonToolbarLeft.Text = "";
			this.buttonToolbarLeft.UseVisualStyleBackColor = true;
			this.buttonToolbarLeft.Click += new EventHandler(this.buttonToolbarLeft_Click);
			this.buttonToolbarRight.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.buttonToolbarRight.Dock = DockStyle.Right;
			this.buttonToolbarRight.DownBack = null;
			this.buttonToolbarRight.Location = new Point(794, 2);
			this.buttonToolbarRight.MouseBack = null;
			this.buttonToolbarRight.Name = "buttonToolbarRight";
			this.buttonToolbarRight.NormlBack = null;
			this.buttonToolbarRight.Size = new Size(75, 24);
			this.buttonToolbarRight.TabIndex = 32;
			this.buttonToolbarRight.Text = "";
			this.buttonToolbarRight.UseVisualStyleBackColor = true;
			this.buttonToolbarRight.Click += new EventHandler(this.buttonToolbarRight_Click);
			this.buttonIcon.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.buttonIcon.DownBack = null;
			this.buttonIcon.DrawType = DrawStyle.Img;
			this.buttonIcon.Location = new Point(680, 2);
			this.buttonIcon.MouseBack = null;
			this.buttonIcon.Name = "buttonIcon";
			this.buttonIcon.NormlBack = null;
			this.buttonIcon.Size = new Size(24, 24);
			this.buttonIcon.TabIndex = 20;
			this.buttonIcon.UseVisualStyleBackColor = true;
			this.buttonIcon.Click += new EventHandler(this.buttonIcon_Click);
			this.comboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxFilter.ItemHeight = 12;
			this.comboBoxFilter.Location = new Point(342, 1);
			this.comboBoxFilter.Margin = new Padding(0, 3, 3, 3);
			this.comboBoxFilter.Name = "comboBoxFilter";
			this.comboBoxFilter.Size = new Size(148, 20);
			this.comboBoxFilter.TabIndex = 31;
			this.comboBoxFilter.SelectedIndexChanged += new EventHandler(this.comboBoxFilter_SelectedIndexChanged);
			this.labelFilter.Location = new Point(277, 2);
			this.labelFilter.Margin = new Padding(3, 2, 0, 2);
			this.labelFilter.Name = "labelFilter";
			this.labelFilter.Size = new Size(68, 23);
			this.labelFilter.TabIndex = 28;
			this.labelFilter.Text = "";
			this.labelFilter.TextAlign = ContentAlignment.MiddleRight;
			this.buttonToolbarA.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.buttonToolbarA.DownBack = null;
			this.buttonToolbarA.Location = new Point(728, 2);
			this.buttonToolbarA.MouseBack = null;
			this.buttonToolbarA.Name = "buttonToolbarA";
			this.buttonToolbarA.NormlBack = null;
			this.buttonToolbarA.Size = new Size(75, 24);
			this.buttonToolbarA.TabIndex = 3;
			this.buttonToolbarA.Text = "";
			this.buttonToolbarA.UseVisualStyleBackColor = true;
			this.buttonToolbarA.Click += new EventHandler(this.buttonToolbarA_Click);
			this.buttonToolbarB.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.buttonToolbarB.DownBack = null;
			this.buttonToolbarB.Location = new Point(810, 2);
			this.buttonToolbarB.MouseBack = null;
			this.buttonToolbarB.Name = "buttonToolbarB";
			this.buttonToolbarB.NormlBack = null;
			this.buttonToolbarB.Size = new Size(75, 24);
			this.buttonToolbarB.TabIndex = 2;
			this.buttonToolbarB.Text = "";
			this.buttonToolbarB.UseVisualStyleBackColor = true;
			this.buttonToolbarB.Click += new EventHandler(this.buttonToolbarB_Click);
			this.imageList.ColorDepth = ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new Size(16, 16);
			this.imageList.TransparentColor = Color.Transparent;
			this.pageControl.Dock = DockStyle.Bottom;
			this.pageControl.Location = new Point(0, 532);
			this.pageControl.Name = "pageControl";
			this.pageControl.PageCount = 0;
			this.pageControl.PageIndex = 1;
			this.pageControl.PageSelectIndex = 1;
			this.pageControl.PageSize = 100;
			this.pageControl.RecordCount = 0;
			this.pageControl.Size = new Size(881, 30);
			this.pageControl.TabIndex = 2;
			this.pageControl.EventPaging += new EventPagingHandler(this.pageControl_EventPaging);
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.pageControl);
			this.Name = "LinkMonitor";
			this.Size = new Size(881, 562);
			this.Load += new EventHandler(this.LinkMonitor_Load);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageMonitor.ResumeLayout(false);
			((ISupportInitialize)this.dataGridViewMonitor).EndInit();
			this.panelToolbar.ResumeLayout(false);
			this.panelToolbar.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
