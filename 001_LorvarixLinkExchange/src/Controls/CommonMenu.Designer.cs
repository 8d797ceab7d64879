using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Controls
{
	partial class CommonMenu
	{
		/// <summary>
		/// Dispose方法，释放其占用的资源
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.refreshMenuItem = new ToolStripMenuItem();
			this.applyLinkHallMenuItem = new ToolStripMenuItem();
			this.excludeCurrentLineMenuItem = new ToolStripMenuItem();
			this.unselectAllMenuItem = new ToolStripMenuItem();
			this.applyDetailItemMenuItem = new ToolStripMenuItem();
			this.editFilterItemMenuItem = new ToolStripMenuItem();
			this.batchApplyMenuItem = new ToolStripMenuItem();
			this.returnMenuItem = new ToolStripMenuItem();
			this.selfApplyLinkMenuItem = new ToolStripMenuItem();
			this.transformLinkMenuItem = new ToolStripMenuItem();
			this.importApplyFromTableMenuItem = new ToolStripMenuItem();
			this.addToMonitorListMenuItem = new ToolStripMenuItem();
			this.genHtmlFromTableMenuItem = new ToolStripMenuItem();
			this.genHtmlCodeFromSelMenuItem = new ToolStripMenuItem();
			this.printPageMenuItem = new ToolStripMenuItem();
			this.selectAllItemMenuItem = new ToolStripMenuItem();
			this.selectCheckedRowMenuItem = new ToolStripMenuItem();
			this.confirmExcludeMenuItem = new ToolStripMenuItem();
			this.exportMonitorToHtmlMenuItem = new ToolStripMenuItem();
			this.selectCurrentPageMenuItem = new ToolStripMenuItem();
			this.selectEvenPageMenuItem = new ToolStripMenuItem();
			this.selectOddPageMenuItem = new ToolStripMenuItem();
			this.unselectAllMenuItem = new ToolStripMenuItem();
			this.exportLinkedSitesMenuItem = new ToolStripMenuItem();
			this.moveToAuditHallMenuItem = new ToolStripMenuItem();
			this.exportMonitorToTextMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.toolStripSeparator8 = new ToolStripSeparator();
			this.SuspendLayout();
			//
			// refreshMenuItem
			//
			this.refreshMenuItem.Name = "refreshMenuItem";
			this.refreshMenuItem.Size = new System.Drawing.Size(166, 22);
			this.refreshMenuItem.Text = "";
			//
			// applyLinkHallMenuItem
			//
			this.applyLinkHallMenuItem.Name = "applyLinkHallMenuItem";
			this.applyLinkHallMenuItem.Size = new System.Drawing.Size(166, 22);
			this.applyLinkHallMenuItem.Text = "";
			//
			// excludeCurrentLineMenuItem
			//
			this.excludeCurrentLineMenuItem.Name = "excludeCurrentLineMenuItem";
			this.excludeCurrentLineMenuItem.Size = new System.Drawing.Size(166, 22);
			this.excludeCurrentLineMenuItem.Text = "网站信息";
			//
			// applyDetailItemMenuItem
			//
			this.applyDetailItemMenuItem.Name = "applyDetailItemMenuItem";
			this.applyDetailItemMenuItem.Size = new System.Drawing.Size(166, 22);
			this.applyDetailItemMenuItem.Text = "";
			//
			// editFilterItemMenuItem
			//
			this.editFilterItemMenuItem.Name = "editFilterItemMenuItem";
			this.editFilterItemMenuItem.Size = new System.Drawing.Size(166, 22);
			this.editFilterItemMenuItem.Text = "加入黑名单";
			//
			// batchApplyMenuItem
			//
			this.batchApplyMenuItem.Name = "batchApplyMenuItem";
			this.batchApplyMenuItem.Size = new System.Drawing.Size(166, 22);
			this.batchApplyMenuItem.Text = "";
			//
			// returnMenuItem
			//
			this.returnMenuItem.Name = "returnMenuItem";
			this.returnMenuItem.Size = new System.Drawing.Size(166, 22);
			this.returnMenuItem.Text = "取消交换";
			//
			// selfApplyLinkMenuItem
			//
			this.selfApplyLinkMenuItem.Name = "selfApplyLinkMenuItem";
			this.selfApplyLinkMenuItem.Size = new System.Drawing.Size(166, 22);
			this.selfApplyLinkMenuItem.Text = "网站信息";
			//
			// transformLinkMenuItem
			//
			this.transformLinkMenuItem.Name = "transformLinkMenuItem";
			this.transformLinkMenuItem.Size = new System.Drawing.Size(166, 22);
			this.transformLinkMenuItem.Text = "编辑";
			//
			// importApplyFromTableMenuItem
			//
			this.importApplyFromTableMenuItem.Name = "importApplyFromTableMenuItem";
			this.importApplyFromTableMenuItem.Size = new System.Drawing.Size(166, 22);
			this.importApplyFromTableMenuItem.Text = "";
			//
			// addToMonitorListMenuItem
			//
			this.addToMonitorListMenuItem.Name = "addToMonitorListMenuItem";
			this.addToMonitorListMenuItem.Size = new System.Drawing.Size(166, 22);
			this.addToMonitorListMenuItem.Text = "加入黑名单";
			//
			// genHtmlFromTableMenuItem
			//
			this.genHtmlFromTableMenuItem.Name = "genHtmlFromTableMenuItem";
			this.genHtmlFromTableMenuItem.Size = new System.Drawing.Size(166, 22);
			this.genHtmlFromTableMenuItem.Text = "复制";
			//
			// genHtmlCodeFromSelMenuItem
			//
			this.genHtmlCodeFromSelMenuItem.Name = "genHtmlCodeFromSelMenuItem";
			this.genHtmlCodeFromSelMenuItem.Size = new System.Drawing.Size(166, 22);
			this.genHtmlCodeFromSelMenuItem.Text = "复制URL";
			//
			// printPageMenuItem
			//
			this.printPageMenuItem.Name = "printPageMenuItem";
			this.printPageMenuItem.Size = new System.Drawing.Size(166, 22);
			this.printPageMenuItem.Text = "网站信息";
			//
			// selectAllItemMenuItem
			//
			this.selectAllItemMenuItem.Name = "selectAllItemMenuItem";
			this.selectAllItemMenuItem.Size = new System.Drawing.Size(166, 22);
			this.selectAllItemMenuItem.Text = "";
			//
			// selectCheckedRowMenuItem
			//
			this.selectCheckedRowMenuItem.Name = "selectCheckedRowMenuItem";
			this.selectCheckedRowMenuItem.Size = new System.Drawing.Size(166, 22);
			this.selectCheckedRowMenuItem.Text = "";
			//
			// confirmExcludeMenuItem
			//
			this.confirmExcludeMenuItem.Name = "confirmExcludeMenuItem";
			this.confirmExcludeMenuItem.Size = new System.Drawing.Size(166, 22);
			this.confirmExcludeMenuItem.Text = "";
			//
			// exportMonitorToHtmlMenuItem
			//
			this.exportMonitorToHtmlMenuItem.Name = "exportMonitorToHtmlMenuItem";
			this.exportMonitorToHtmlMenuItem.Size = new System.Drawing.Size(166, 22);
			this.exportMonitorToHtmlMenuItem.Text = "导出";
			//
			// selectCurrentPageMenuItem
			//
			this.selectCurrentPageMenuItem.Name = "selectCurrentPageMenuItem";
			this.selectCurrentPageMenuItem.Size = new System.Drawing.Size(166, 22);
			this.selectCurrentPageMenuItem.Text = "";
			//
			// selectEvenPageMenuItem
			//
			this.selectEvenPageMenuItem.Name = "selectEvenPageMenuItem";
			this.selectEvenPageMenuItem.Size = new System.Drawing.Size(166, 22);
			this.selectEvenPageMenuItem.Text = "编辑";
			//
			// selectOddPageMenuItem
			//
			this.selectOddPageMenuItem.Name = "selectOddPageMenuItem";
			this.selectOddPageMenuItem.Size = new System.Drawing.Size(166, 22);
			this.selectOddPageMenuItem.Text = "";
			//
			// unselectAllMenuItem
			//
			this.unselectAllMenuItem.Name = "unselectAllMenuItem";
			this.unselectAllMenuItem.Size = new System.Drawing.Size(166, 22);
			this.unselectAllMenuItem.Text = "";
			//
			// exportLinkedSitesMenuItem
			//
			this.exportLinkedSitesMenuItem.Name = "exportLinkedSitesMenuItem";
			this.exportLinkedSitesMenuItem.Size = new System.Drawing.Size(166, 22);
			this.exportLinkedSitesMenuItem.Text = "";
			//
			// moveToAuditHallMenuItem
			//
			this.moveToAuditHallMenuItem.Name = "moveToAuditHallMenuItem";
			this.moveToAuditHallMenuItem.Size = new System.Drawing.Size(166, 22);
			this.moveToAuditHallMenuItem.Text = "";
			//
			// exportMonitorToTextMenuItem
			//
			this.exportMonitorToTextMenuItem.Name = "exportMonitorToTextMenuItem";
			this.exportMonitorToTextMenuItem.Size = new System.Drawing.Size(166, 22);
			this.exportMonitorToTextMenuItem.Text = "导出";
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
			//
			// toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);
			//
			// toolStripSeparator4
			//
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(163, 6);
			//
			// toolStripSeparator5
			//
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(163, 6);
			//
			// toolStripSeparator6
			//
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(163, 6);
			//
			// toolStripSeparator7
			//
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(163, 6);
			//
			// toolStripSeparator8
			//
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 6);
			this.ResumeLayout(false);
		}

		#endregion

		private ToolStripMenuItem refreshMenuItem;
		private ToolStripMenuItem applyLinkHallMenuItem;
		private ToolStripMenuItem excludeCurrentLineMenuItem;
		private ToolStripMenuItem applyDetailItemMenuItem;
		private ToolStripMenuItem editFilterItemMenuItem;
		private ToolStripMenuItem batchApplyMenuItem;
		private ToolStripMenuItem returnMenuItem;
		private ToolStripMenuItem selfApplyLinkMenuItem;
		private ToolStripMenuItem transformLinkMenuItem;
		private ToolStripMenuItem importApplyFromTableMenuItem;
		private ToolStripMenuItem addToMonitorListMenuItem;
		private ToolStripMenuItem genHtmlFromTableMenuItem;
		private ToolStripMenuItem genHtmlCodeFromSelMenuItem;
		private ToolStripMenuItem printPageMenuItem;
		private ToolStripMenuItem selectAllItemMenuItem;
		private ToolStripMenuItem confirmExcludeMenuItem;
		private ToolStripMenuItem exportMonitorToHtmlMenuItem;
		private ToolStripMenuItem selectCurrentPageMenuItem;
		private ToolStripMenuItem selectEvenPageMenuItem;
		private ToolStripMenuItem selectOddPageMenuItem;
		private ToolStripMenuItem selectCheckedRowMenuItem;
		private ToolStripMenuItem unselectAllMenuItem;
		private ToolStripMenuItem exportLinkedSitesMenuItem;
		private ToolStripMenuItem moveToAuditHallMenuItem;
		private ToolStripMenuItem exportMonitorToTextMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripSeparator toolStripSeparator8;
		
		private IContainer components;
	}
}
