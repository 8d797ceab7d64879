/*
 * Hosts two tab pages, each filled with a hall control that is created the first time its tab is
 * selected and reloaded on later selections. The tab control's Selected event and this control's
 * Load event both lead into tbcMain_SelectedIndexChanged, the Load route going through ReloadData,
 * which replays a selection of the current tab. Tab-switch requests from either hall are raised
 * again from this control's own ChangeMainFormTab event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.UserControls
{
	/// <summary>
	/// 交换大厅选项卡
	/// </summary>
	public class HallTab : System.Windows.Forms.UserControl, IMainFunction
	{
		public event ChangeMainFormTabHandler ChangeMainFormTab;

		private Lorvarix.LinkExchange.UserControls.LnkHall ctlLinkHall;
		private Lorvarix.LinkExchange.UserControls.SubjectHall ctlColumnHall;

		#region 控件
		private System.Windows.Forms.TabControl tbcMain;
		private System.Windows.Forms.TabPage tbpLinkHall;
		private System.Windows.Forms.TabPage tbpColumnHall;
		#endregion

		public HallTab()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			this.InitializeComponent();

            // AddStrip cuts the strip into 16x16 images, the ImageSize set in InitializeComponent,
            // so image 0 and image 1 go to the two pages below.
            this.imageList1.Images.AddStrip(SkinResource.LinkExchange.halltab);
            this.tbcMain.ImageList = this.imageList1;

            tbpLinkHall.ImageIndex = 0;
            tbpColumnHall.ImageIndex = 1;
		}

        #region 用户单击了换肤按钮，需要设置换肤事件
        public void ReloadData()
        {
            // Builds Selected arguments for whichever tab is current, so its hall is created if
            // missing or reloaded otherwise.
            TabControlEventArgs e = new TabControlEventArgs(tbcMain.SelectedTab, tbcMain.SelectedIndex, TabControlAction.Selected);
            tbcMain_SelectedIndexChanged(tbcMain, e);
        }
        #endregion


		#region currNode_Click 换页
		public void SetSubTab(FunctionEnum tabName)
		{
		}
		#endregion

		
		#region Tab卡切换事件
		private void tbcMain_SelectedIndexChanged(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
			if (e.Action == TabControlAction.Selected)
			{
				if (e.TabPage == tbpLinkHall)
				{
					// A hall that was never built or has been disposed is built again; a newly
					// built hall returns without calling ReloadData.
					if (ctlLinkHall == null || ctlLinkHall.IsDisposed)
					{
						this.ctlLinkHall = new Lorvarix.LinkExchange.UserControls.LnkHall();
						// Both halls share one forwarding handler, so a request from either one is
						// raised the same way.
						this.ctlLinkHall.ChangeMainFormTab += new ChangeMainFormTabHandler(this.ctlColumnHall_ChangeMainFormTab);
 						ctlLinkHall.Dock = DockStyle.Fill;
						tbpLinkHall.Controls.Add(ctlLinkHall);
						return;
					}

					this.ctlLinkHall.ReloadData();
					return;
				}

				if (e.TabPage == tbpColumnHall)
				{
					if (ctlColumnHall == null || ctlColumnHall.IsDisposed)
					{
						this.ctlColumnHall = new Lorvarix.LinkExchange.UserControls.SubjectHall();
						this.ctlColumnHall.ChangeMainFormTab += new ChangeMainFormTabHandler(this.ctlColumnHall_ChangeMainFormTab);
 						ctlColumnHall.Dock = DockStyle.Fill;
						tbpColumnHall.Controls.Add(ctlColumnHall);
						return;
					}

					this.ctlColumnHall.ReloadData();
					return;
				}
			}
		}
		#endregion

		#region ctlColumnHall_ChangeMainFormTab 
		private void DoChangeMainFormTab(ChangeMainFormTabEventArgs e)
		{
			// With no subscriber, the request is dropped.
			if (this.ChangeMainFormTab != null)
			this.ChangeMainFormTab(this, e);

		}
		private void ctlColumnHall_ChangeMainFormTab(object sender, ChangeMainFormTabEventArgs e)
		{
			DoChangeMainFormTab(e);
		}

		#endregion

		#region #region 用户单击了换肤按钮，需要设置换肤事件
		/// <summary>
		/// Wired to Load in InitializeComponent.
		/// </summary>
		private void NotifyChangeSkin(object sender, EventArgs e)
		{
			ReloadData();
		}
		#endregion


		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The components container holds imageList1.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbcMain = new System.Windows.Forms.TabControl();
			this.tbpLinkHall = new System.Windows.Forms.TabPage();
			this.tbpColumnHall = new System.Windows.Forms.TabPage();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tbcMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbcMain
			// 
			this.tbcMain.Controls.Add(this.tbpLinkHall);
			this.tbcMain.Controls.Add(this.tbpColumnHall);
			this.tbcMain.Location = new System.Drawing.Point(0, 0);
			this.tbcMain.Name = "tbcMain";
			this.tbcMain.SelectedIndex = 0;
			this.tbcMain.Size = new System.Drawing.Size(979, 562);
			this.tbcMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tbcMain.TabIndex = 0;
			this.tbcMain.ItemSize = new Size(150, 24);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbcMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbcMain_SelectedIndexChanged);
			// 
			// tbpLinkHall
			// 
			this.tbpLinkHall.Location = new System.Drawing.Point(4, 28);
			this.tbpLinkHall.Name = "tbpLinkHall";
			this.tbpLinkHall.Size = new System.Drawing.Size(971, 530);
			this.tbpLinkHall.TabIndex = 0;
			this.tbpLinkHall.Text = "友情链接大厅";
			this.tbpLinkHall.UseVisualStyleBackColor = true;
			// 
			// tbpColumnHall
			// 
			this.tbpColumnHall.Location = new System.Drawing.Point(4, 28);
			this.tbpColumnHall.Name = "tbpColumnHall";
			this.tbpColumnHall.Size = new System.Drawing.Size(971, 530);
			this.tbpColumnHall.TabIndex = 1;
			this.tbpColumnHall.Text = "专题友情链接大厅";
			this.tbpColumnHall.UseVisualStyleBackColor = true;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// HallTab
			// 
			this.Controls.Add(this.tbcMain);
			this.Name = "contMain";
			this.Size = new System.Drawing.Size(979, 562);
			this.Load += new System.EventHandler(this.NotifyChangeSkin);
			this.tbcMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
        private ImageList imageList1;

	}
}
