/*
 * Loads link-exchange site data and shows it in the hall's grid, pager and site combo box.
 * AsyncLoadData fetches the data into gJmnh3xMCJ, and ShowLinkData then reads that field to size
 * the grid and pager and to turn the controls back on.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Api;
using Lorvarix.Api.Common;
using Lorvarix.Api.Enumerations;
using Lorvarix.Api.Models.UserAttributeServiceReference;
using Lorvarix.Api.UserService;
using Lorvarix.Common;
using Lorvarix.Common.Enumerations;
using Lorvarix.CSkin;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Common.CachedData;
using Lorvarix.LinkExchange.FormLinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Common.Stat;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;
using Data.Enumerations;

using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon;
using WinCommon.CommonControl;


namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LnkHall : UserControl, IMainFunction
	{
        private void AsyncLoadData()
        {
            LinkExchangeCenterRequestInfo request = null;
            object[] args = new object[] { request, true };
            // Invoke runs LinkExchangeCenter on the control's UI thread and blocks until it
            // returns. The request is then read back from args[0], not from the local variable,
            // which stays null.
            base.Invoke(new LinkExchangeCenterDelegate(LinkExchangeCenter), args);
            gJmnh3xMCJ = GetLinkExchangeCenter((LinkExchangeCenterRequestInfo)args[0]);
        }

        private void ShowLinkData()
        {
            if (this.gJmnh3xMCJ != null && this.gJmnh3xMCJ.SiteList != null)
            {
                // The grid gets one row per site, and the pager gets the server's total count.
                aoInoEpa2a.RowCount = this.gJmnh3xMCJ.SiteList.Count;
                this.UnVnjb3cbU.LoadPage(this.gJmnh3xMCJ.TotalCounts);
                UnVnjb3cbU.Visible = false;
            }
            else
            {
                aoInoEpa2a.RowCount = 0;
            }
            // These run on both branches, so the loading state is cleared and the controls are
            // re-enabled even when no data came back.
            aoInoEpa2a.Loading = false;
            SetControlsEnabled(true);
        }

		private void BindComboBox()
		{
            // The handler is detached during binding so that filling the combo box does not raise
            // selection-changed. Removing it before adding it back also keeps it from being
            // attached twice on repeated calls.
            this.qsdnDcH2r4.SelectedValueChanged -= new EventHandler(this.cbMySite_SelectedValueChanged);
            BindControlHelper.BindComboxBox<LinkMySiteUrlListResponseInfo>(qsdnDcH2r4, BrYnTdj1Xb, "SiteUrl", "SiteUrl");
            this.qsdnDcH2r4.SelectedValueChanged += new EventHandler(this.cbMySite_SelectedValueChanged);
		}
	}
}
