/*
 * Builds the combo-box list for Y1rGie0qxJ by appending each URL to its site name and inserting an
 * empty-URL entry at index 0, then rebinds it while SiteSelected is detached; the other methods
 * only toggle the status view or check-info panel.
 */
namespace Lorvarix.LinkExchange.UserControls
{
	using SkinResource;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Lorvarix.Data.Model.LinkExchange.ApiResponse;
	using Lorvarix.LinkExchange.Controls;

	public partial class LnkList : UserControl, Lorvarix.LinkExchange.Common.IMainFunction
	{
		static LnkList()
		{
			Fxn4pQoMZe = new object();
		}

		private void BindComboBoxData()
		{
			// A null or empty list is replaced, so only the inserted entry gets bound.
			if (this.ikl4fufKDe == null || this.ikl4fufKDe.Count == 0)
			{
				this.ikl4fufKDe = new List<LinkMySiteUrlListResponseInfo>();
			}

			int selectedIndex = 0;
			// Index 0 is the inserted entry, so only a real site's index is remembered.
			if (this.Y1rGie0qxJ.SelectedSiteIndex > 0)
			{
				selectedIndex = this.Y1rGie0qxJ.SelectedSiteIndex;
			}

			foreach (LinkMySiteUrlListResponseInfo current in this.ikl4fufKDe)
			{
				current.SiteName = current.SiteName + " " + current.SiteUrl;
			}

			LinkMySiteUrlListResponseInfo item = new LinkMySiteUrlListResponseInfo();
			item.SiteUrl = "";
			item.SiteName = "全部网站";
			this.ikl4fufKDe.Insert(0, item);

			// Detaching first keeps binding and index restoration from firing
			// LinkListFilterBar_SiteSelected.
			this.Y1rGie0qxJ.SiteSelected -= new SiteSelectedHandler(this.LinkListFilterBar_SiteSelected);
			this.Y1rGie0qxJ.BindComboBoxData<LinkMySiteUrlListResponseInfo>(this.ikl4fufKDe, "SiteUrl", "SiteUrl");
			if (selectedIndex > 0)
			{
				this.Y1rGie0qxJ.SelectedSiteIndex = selectedIndex;
			}
			this.Y1rGie0qxJ.SiteSelected += new SiteSelectedHandler(this.LinkListFilterBar_SiteSelected);

			this.DataStatusView(true);
		}

		private void ClearTab()
		{
			this.DataStatusView(false);
		}

		private void ClearTabControl()
		{
			this.ShowCheckInfoPanel(true);
		}

		private void CloseTab()
		{
			this.ShowCheckInfoPanel(true);
		}
	}
}
