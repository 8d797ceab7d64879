/*
 * Sets up a tabbed list view. The constructor builds the designer controls, attaches a 16-pixel
 * icon list to the tab strip and wires the filter bar's site-selection event. SetColumnHeaderTexts
 * fills each grid column caption from a numbered Kk5xzO8JqJ lookup. FunSelect takes a function
 * name, removes the tab pages that do not belong to it, and then runs the tab-selection handler
 * directly for whichever page is now first. The control implements IMainFunction and exposes
 * ChangeMainFormTab to its host.
 */
#pragma warning disable 1591

namespace Lorvarix.LinkExchange.UserControls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Windows.Forms;
	using Lorvarix.Data.Model.LinkExchange.ApiResponse;
	using Lorvarix.LinkExchange.Common;
	using Lorvarix.LinkExchange.Controls;
	using Lorvarix.SEO.CustomControl.DataGridView;
	using Lorvarix.Utility.LinkExchange;
	using WinCommon.CommonControl.DataGridView;
	using WinControlEx;

	[ToolboxItem(false)]
	public partial class LnkList : System.Windows.Forms.UserControl, IMainFunction
	{
		#region 基本属性

		private LinkSiteCheckController siteCheckController = new LinkSiteCheckController();
		private System.Threading.Thread workerThread;
		private System.Threading.Thread secondWorkerThread;
		private System.Windows.Forms.ImageList tabImageList;
		private List<LinkMySiteUrlListResponseInfo> mySiteUrlList;
		/// <summary>
		/// The response objects are created by their initializers, so they are non-null from
		/// construction. Each field ending in 2 holds a second, separate instance of the same type
		/// as the field before it.
		/// </summary>
		private LinkApplyingSiteReponseInfo applyingSiteResponse = new LinkApplyingSiteReponseInfo();
		private LinkApplyingSiteReponseInfo applyingSiteResponse2 = new LinkApplyingSiteReponseInfo();
		private LinkAgreeApplySiteResponseInfo agreeApplyResponse = new LinkAgreeApplySiteResponseInfo();
		private LinkAgreeApplySiteResponseInfo agreeApplyResponse2 = new LinkAgreeApplySiteResponseInfo();
		private LinkMyExchangeResponseInfo myExchangeResponse = new LinkMyExchangeResponseInfo();
		private System.Threading.Thread thirdWorkerThread;
		private Dictionary<string, DateTime> lastRefreshTimes = new Dictionary<string, DateTime>();
		private static object syncRoot;
		private Queue<LinkAgreeApplySiteItem> agreeApplyQueue = new Queue<LinkAgreeApplySiteItem>();
		private IContainer components;
		private TabPage tabPage1;
		private TabPage tabPage3;
		private DataGridViewEx dataGridView;
		private Panel panel1;
		private Panel panel2;
		private TabPage tabPage5;
		private DataGridViewTextBoxColumn textColumn1;
		private DataGridViewTextBoxColumn textColumn2;
		private DataGridViewTextBoxColumn textColumn3;
		private DataGridViewTextBoxColumn textColumn4;
		private DataGridViewTextBoxColumn textColumn5;
		private DataGridViewTextBoxColumn textColumn6;
		private DataGridViewTextBoxColumn textColumn7;
		private DataGridViewTextBoxColumn textColumn8;
		private DataGridViewTextBoxColumn textColumn9;
		private DataGridViewTextBoxColumn textColumn10;
		private DataGridViewTextBoxColumn textColumn11;
		private DataGridViewTextBoxColumn textColumn12;
		private DataGridViewTextBoxColumn textColumn13;
		private DataGridViewTextBoxColumn textColumn14;
		private DataGridViewTextBoxColumn textColumn15;
		private DataGridViewTextBoxColumn textColumn16;
		private DataGridViewTextBoxColumn textColumn17;
		private DataGridViewTextBoxColumn textColumn18;
		private DataGridViewTextBoxColumn textColumn19;
		private DataGridViewTextBoxColumn textColumn20;
		private DataGridViewTextBoxColumn textColumn21;
		private CustomDataGridViewLinkColumn linkColumn1;
		private CustomDataGridViewLinkColumn linkColumn2;
		private TabControl tabControl;
		private CommonMenu commonMenu;
		private TabPage tabPage2;
		private TabPage tabPage4;
		private UcPageControl pageControl;
		private Label label1;
		private FilterBar filterBar;
		private Label label2;

		public event ChangeMainFormTabHandler ChangeMainFormTab;

		#endregion

		public LnkList() : base()
		{
			// This must run first, because it creates tabControl, the five tab pages and
			// filterBar, and every following line uses them.
			this.InitializeComponent();

			// A 32-bit colour depth keeps the icons' alpha channel, and Color.Transparent as the
			// transparent colour adds no opaque colour key.
			this.tabImageList = new System.Windows.Forms.ImageList();
			this.tabImageList.ColorDepth = ColorDepth.Depth32Bit;
			this.tabImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
			// The order of this array fixes each image's index. LnkMyExchangeSite is converted
			// with ToBitmap so that it fits in the Image array with the others.
			this.tabImageList.Images.AddRange(new System.Drawing.Image[]{
				Lorvarix.LinkExchange.Properties.Resources.LnkSideBar, Lorvarix.LinkExchange.Properties.Resources.LnkMyMiteList, Lorvarix.LinkExchange.Properties.Resources.LnkMyApplyingSite, Lorvarix.LinkExchange.Properties.Resources.LnkMyExchangeSite.ToBitmap(), Lorvarix.LinkExchange.Properties.Resources.LnkExchangeCenter, Lorvarix.LinkExchange.Properties.Resources.SearchEngineTool, Lorvarix.LinkExchange.Properties.Resources.LnkGoodQualitySite, Lorvarix.LinkExchange.Properties.Resources.LogSummary}
			);
			this.tabControl.ImageList = this.tabImageList;
			// Pages 1 to 5 take images 0 to 4 in order, resolved against the list assigned to
			// tabControl on the line above.
			this.tabPage1.ImageIndex = 0;
			this.tabPage2.ImageIndex = 1;
			this.tabPage3.ImageIndex = 2;
			this.tabPage4.ImageIndex = 3;
			this.tabPage5.ImageIndex = 4;
			// Site picks in the filter bar are routed to filterBar_SiteSelected from construction
			// onward.
			this.filterBar.SiteSelected += new SiteSelectedHandler(this.OnSiteSelected);
		}

		/// <summary>
		/// Each caption is whatever Kk5xzO8JqJ returns for its number, so changing a number changes
		/// the header shown. The two link columns are set between text columns 8 and 9.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetColumnHeaderTexts()
		{
			this.textColumn1.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5750);
			this.textColumn2.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5942);
			this.textColumn3.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5772);
			this.textColumn4.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5964);
			this.textColumn5.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5800);
			this.textColumn6.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5832);
			this.textColumn7.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5866);
			this.textColumn8.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5992);
			this.linkColumn1.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6138);
			this.linkColumn2.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5914);
			this.textColumn9.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2744);
			this.textColumn10.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5896);
			this.textColumn11.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6036);
			this.textColumn12.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2820);
			this.textColumn13.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2964);
			this.textColumn14.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(3012);
			this.textColumn15.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2840);
			this.textColumn16.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2878);
			this.textColumn17.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2986);
			this.textColumn18.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6076);
			this.textColumn19.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2938);
			this.textColumn20.HeaderText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6106);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FunSelect(string functionName)
		{
			// Each branch keeps a different set of tabs. The first keeps only tabPage5 and then
			// calls PrepareSingleFunction. The second keeps tabPage1 and tabPage2, and the third
			// keeps tabPage3 and tabPage4. A name that matches no branch removes nothing and
			// leaves all five pages.
			if (functionName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(44))
			{
				this.tabControl.TabPages.Remove(this.tabPage1);
				this.tabControl.TabPages.Remove(this.tabPage2);
				this.tabControl.TabPages.Remove(this.tabPage3);
				this.tabControl.TabPages.Remove(this.tabPage4);
				// This runs after the four removals, so by then tabPage5 is the only page left in
				// tabControl.
				this.PrepareSingleFunction();
			}
			else if (functionName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(0))
			{
				this.tabControl.TabPages.Remove(this.tabPage3);
				this.tabControl.TabPages.Remove(this.tabPage4);
				this.tabControl.TabPages.Remove(this.tabPage5);
			}
			else if (functionName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(22))
			{
				this.tabControl.TabPages.Remove(this.tabPage1);
				this.tabControl.TabPages.Remove(this.tabPage2);
				this.tabControl.TabPages.Remove(this.tabPage5);
			}

			// The method only removes pages and adds none, so a second call can narrow the tabs
			// further but cannot bring any back. The count check avoids indexing an empty
			// collection when every page is gone.
			if (this.tabControl.TabPages.Count > 0)
			{
				// This calls the selection handler directly with a null sender and index 0, as if
				// page 0 had been chosen, so the first remaining tab is prepared without a click.
				// For example, after the third branch, page 0 is tabPage3.
				this.tabControl_Selected(null, new System.Windows.Forms.TabControlEventArgs(this.tabControl.TabPages[0], 0, System.Windows.Forms.TabControlAction.Selected));
			}
		}
	}
}
#pragma warning restore 1591
