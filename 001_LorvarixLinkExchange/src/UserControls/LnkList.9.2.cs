/*
 * Builds the site filter for the link list and starts loading it. InitFormComboBox appends each
 * site's URL to its name, prepends an entry for all sites, rebinds the filter bar with its
 * selection handler detached, restores the earlier choice and then loads. The other methods are
 * thin wrappers over LoadLinkList and ShowMoreMenu.
 */
using System.Collections.Generic;
using System.Windows.Forms;


using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.ServiceReference;
using WinCommon.Util;
using Lorvarix.Common;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.DataService.Shoulu;
using Lorvarix.DataService.LinkExchange;
using Lorvarix.Data.Common;
using Lorvarix.Data.Common.Constant;
using Lorvarix.Data.Common.Constant.Enum;
using Lorvarix.LinkExchange.Resources;
using Lorvarix.Utility.LinkExchange;
namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {
        static LnkList()
        {
            // One object shared by every instance.
            gj5Yh9LsDV = new object();
        }

        private void InitFormComboBox()
        {
            // An empty list means the combo box holds only the "all" entry.
            if (uQNY9peuWR == null || uQNY9peuWR.Count == 0)
            {
                uQNY9peuWR = new List<LinkMySiteUrlListResponseInfo>();
            }

            // Read before rebinding so the choice can be restored afterwards.
            int index = 0;
            if (wOSH51Wdbd.SelectedSiteIndex > 0)
            {
                index = wOSH51Wdbd.SelectedSiteIndex;
            }

            foreach (LinkMySiteUrlListResponseInfo item in uQNY9peuWR)
            {
                // For example, name "A" with URL "x.com" becomes "A x.com".
                item.ResourceName = string.Concat(item.ResourceName, " ", item.SiteUrl);
            }

            // Empty SiteUrl at index 0 stands for all sites.
            uQNY9peuWR.Insert(0, new LinkMySiteUrlListResponseInfo
            {
                SiteUrl = "",
                ResourceName = ResourceService.GetText("ALLEXCHANGE")
            });

            // Detached so binding and restoring the index do not reach FilterBar_SiteSelected.
            wOSH51Wdbd.SiteSelected -= new SiteSelectedHandler(FilterBar_SiteSelected);

            wOSH51Wdbd.BindComboBoxData<LinkMySiteUrlListResponseInfo>(uQNY9peuWR, "ResourceName", "SiteUrl");

            if (index > 0)
            {
                wOSH51Wdbd.SelectedSiteIndex = index;
            }

            wOSH51Wdbd.SiteSelected += new SiteSelectedHandler(FilterBar_SiteSelected);

            // Passes true, where ReloadList passes false.
            LoadLinkList(true);
        }

        private void ReloadList()
        {
            LoadLinkList(false);
        }

        private void RefreshMenuForSearch()
        {
            ShowMoreMenu(true);
        }

        private void RefreshMenuForSettings()
        {
            ShowMoreMenu(true);
        }
    }
}
