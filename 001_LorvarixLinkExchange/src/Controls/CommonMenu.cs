/*
 * Turns a single view selector into the set of commands shown by one shared context menu.
 * Assigning ShowMenuFor stores the value and rebuilds the item list. The items come from menu
 * items and separators that the designer part creates once, and every view reuses those same
 * instances. Construction adds nothing to Items, so the menu stays empty until ShowMenuFor is
 * first set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Controls
{
	public partial class CommonMenu : ContextMenuStrip
	{
		/// <summary>
		/// Last value given to ShowMenuFor. ResetMenu reads this field rather than a parameter, so
		/// it must be stored before the rebuild runs.
		/// </summary>
		private FunctionEnum functionCollection;
		
		public CommonMenu()
		{
			//
			// Required for Windows Form Designer support.
			//
			InitializeComponent();
		}
		/// <summary>
		/// The container disposes the menu together with its other components when the container
		/// itself is disposed.
		/// </summary>
		public CommonMenu(IContainer container)
		{
			//
			// Required for Windows Form Designer support.
			//
			container.Add(this);

			InitializeComponent();
		}
		
		
		public FunctionEnum ShowMenuFor 
		{
			// Every assignment rebuilds the items, even when the new value equals the current one.
			set
			{
				functionCollection = value;
				ResetMenu();
			}
			get
			{
				return functionCollection;
			}
		}
		
		private void ResetMenu()
		{
			// Clearing first stops the previous view's items from remaining. The items are only
			// detached, not disposed, so a later view can add them again.
			this.Items.Clear();
			this.SuspendLayout();
			FunctionEnum function = this.functionCollection;
			// Matches the exact value, not individual flags. For example, LinkHall | SiteList
			// matches no case, reaches default and leaves the menu empty.
			switch(function)
			{
				// None and these combinations of hall and apply views add nothing, so the menu is
				// left empty after the clear.
				case FunctionEnum.None:
				case FunctionEnum.LinkHall | FunctionEnum.InitiativeApply:
				case FunctionEnum.LinkHall | FunctionEnum.PassiveApply:
				case FunctionEnum.InitiativeApply | FunctionEnum.PassiveApply:
				case FunctionEnum.LinkHall | FunctionEnum.InitiativeApply | FunctionEnum.PassiveApply:
					break;
				case FunctionEnum.LinkHall:
					this.Items.AddRange(new ToolStripItem[]
					{
						refreshMenuItem,
						toolStripSeparator1,
						applyLinkHallMenuItem,
						moveToAuditHallMenuItem,
						toolStripSeparator2,
						excludeCurrentLineMenuItem,
						editFilterItemMenuItem,
						toolStripSeparator4,
						unselectAllMenuItem,
						exportLinkedSitesMenuItem,
						toolStripSeparator3,
						batchApplyMenuItem,
						returnMenuItem
					});
					break;
				// Both waiting views get the identical command list.
				case FunctionEnum.WaitMyLinkUp:
				case FunctionEnum.WaitOtherLinkUp:
					this.Items.AddRange(new ToolStripItem[]
					{
						refreshMenuItem,
						toolStripSeparator1,
						transformLinkMenuItem,
						addToMonitorListMenuItem,
						toolStripSeparator2,
						applyLinkHallMenuItem,
						toolStripSeparator3,
						genHtmlFromTableMenuItem,
						genHtmlCodeFromSelMenuItem,
						printPageMenuItem,
						toolStripSeparator4,
						batchApplyMenuItem,
						returnMenuItem,
						toolStripSeparator5,
						selectAllItemMenuItem
					});
					break;
				case FunctionEnum.PassiveApply:
					this.Items.AddRange(new ToolStripItem[]
					{
						refreshMenuItem,
						toolStripSeparator1,
						applyLinkHallMenuItem,
						toolStripSeparator2,
						selfApplyLinkMenuItem,
						returnMenuItem
					});
					break;
				case FunctionEnum.InitiativeApply:
					this.Items.AddRange(new ToolStripItem[]
					{
						refreshMenuItem,
						toolStripSeparator1,
						applyLinkHallMenuItem,
						toolStripSeparator2,
						returnMenuItem
					});
					break;
				case FunctionEnum.SubJectHall:
					this.Items.AddRange(new ToolStripItem[]
					{
						refreshMenuItem,
						applyLinkHallMenuItem,
						unselectAllMenuItem,
						excludeCurrentLineMenuItem,
						exportLinkedSitesMenuItem,
						toolStripSeparator3,
						batchApplyMenuItem,
						returnMenuItem
					});
					break;
				// Only three commands, with no refresh item and no separators.
				case FunctionEnum.MonitorList:
					this.Items.AddRange(new ToolStripItem[]
					{
						confirmExcludeMenuItem,
						exportMonitorToHtmlMenuItem,
						selectCheckedRowMenuItem
					});
					break;
				case FunctionEnum.ExhangeSuccess:
					this.Items.AddRange(new ToolStripItem[]
					{
						refreshMenuItem,
						toolStripSeparator1,
						confirmExcludeMenuItem,
						exportMonitorToHtmlMenuItem,
						toolStripSeparator2,
						selectCurrentPageMenuItem,
						toolStripSeparator3,
						genHtmlFromTableMenuItem,
						genHtmlCodeFromSelMenuItem,
						selectEvenPageMenuItem,
						selectOddPageMenuItem,
						toolStripSeparator4,
						selectAllItemMenuItem,
						selectCheckedRowMenuItem
					});
					break;
				case FunctionEnum.SiteList:
					this.Items.AddRange(new ToolStripItem[]
					{
						exportMonitorToTextMenuItem,
						applyLinkHallMenuItem,
						selectCheckedRowMenuItem
					});
					break;
				default:
					break;
			}
			// Layout is resumed once, after all items for the chosen view have been added.
			this.ResumeLayout();
		}
	}
}
