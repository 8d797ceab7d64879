/*
 * Builds the combo-box list for filterBar by appending each URL to its site name and inserting an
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
			syncRoot = new object();
		}

		private void BindComboBoxData()
		{
			// A null or empty list is replaced, so only the inserted entry gets bound.
			if (this.mySiteUrlList == null || this.mySiteUrlList.Count == 0)
			{
				this.mySiteUrlList = new List<LinkMySiteUrlListResponseInfo>();
			}

			int selectedIndex = 0;
			// Index 0 is the inserted entry, so only a real site's index is remembered.
			if (this.filterBar.SelectedSiteIndex > 0)
			{
				selectedIndex = this.filterBar.SelectedSiteIndex;
			}

			foreach (LinkMySiteUrlListResponseInfo current in this.mySiteUrlList)
			{
				current.SiteName = current.SiteName + " " + current.SiteUrl;
			}

			LinkMySiteUrlListResponseInfo item = new LinkMySiteUrlListResponseInfo();
			item.SiteUrl = "";
			item.SiteName = "全部网站";
			this.mySiteUrlList.Insert(0, item);

			// Detaching first keeps binding and index restoration from firing
			// LinkListFilterBar_SiteSelected.
			this.filterBar.SiteSelected -= new SiteSelectedHandler(this.OnSiteSelected);
			this.filterBar.BindComboBoxData<LinkMySiteUrlListResponseInfo>(this.mySiteUrlList, "SiteName", "SiteUrl");
			if (selectedIndex > 0)
			{
				this.filterBar.SelectedSiteIndex = selectedIndex;
			}
			this.filterBar.SiteSelected += new SiteSelectedHandler(this.OnSiteSelected);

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
