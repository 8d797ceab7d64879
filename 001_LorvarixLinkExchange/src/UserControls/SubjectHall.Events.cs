/*
 * Drives the site-list grid and the filter controls. A left click on a site row does one of three
 * things: it opens the site in the browser, narrows the social-type filter to that site's type, or
 * starts an exchange application. Every filter change ends in ReloadList, which is also called by
 * pressing Enter in the search box and by changing the theme selection. The apply path reads
 * shared state, mySiteUrlList and the selection in cmbForbiddenReport, to choose which of the
 * user's own sites is preset in the dialog.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using Lorvarix.Data.Model.LinkExchange.ApiRequest;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.LinkExchange.Forms;
    using Lorvarix.Data.Model;
    using WinCommon;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using WinCommon.CommonControl.DataGridView;

    public partial class SubjectHall : UserControl, IMainFunction
    {
        // The columns are named by the keys DataGridView_CellValueNeeded fills them under.
        private const string SiteLinkColumnName = "unreadable_3046";
        private const string SiteFilterColumnName = "unreadable_2744";
        private const string ApplyColumnName = "unreadable_2254";
        private const string AddSiteQuestion = "No site of your own has been added yet. Add one now?";
        private const string SitePageListTabTitle = "Site List";

        private void OnSiteListCellMouseClick(object e, DataGridViewCellMouseEventArgs g)
        {
            DataGridViewEx ex = e as DataGridViewEx;
            // Header rows, out-of-range cells, rows outside the site list and clicks before the first list are rejected before
            // indexing.
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(this.linkExchangeCenter?.SiteList, ex, g, false))
            {
                return;
            }
            LinkExchangeCenterItem item = this.linkExchangeCenter.SiteList[g.RowIndex];
            if (g.Button != MouseButtons.Left)
            {
                return;
            }
            // The clicked column's name picks the action, and a click in any other column does
            // nothing.
            string str = ex.Columns[g.ColumnIndex].Name;
            if (str == SiteLinkColumnName)
            {
                OpenSiteUrl(item.Url);
                return;
            }
            if (str == SiteFilterColumnName)
            {
                // This finds the combo entry whose value equals the site's TypeId and makes it the
                // only checked entry, so the reloaded list shows only sites of that type.
                int index = this.cboSocial.Items.Cast<ComboBoxData<int>>().ToList().FindIndex(info => info.Value == item.TypeId);
                this.cboSocial.ClearChecked();
                this.cboSocial.SetItemChecked(index, true);
                this.ReloadList();
                return;
            }
            if (str != ApplyColumnName)
            {
                return;
            }
            // A single entry with an empty SiteUrl means the user has no site of their own.
            // Answering Yes switches the main form to the site list tab instead of applying, while
            // answering No still opens the application dialog.
            if ((this.mySiteUrlList.Count == 1) && string.IsNullOrEmpty(this.mySiteUrlList[0].SiteUrl))
            {
                if (MessageExUtil.ShowYesNoAndTips(AddSiteQuestion) == DialogResult.Yes)
                {
                    ChangeMainFormTabEventArgs args = new ChangeMainFormTabEventArgs();
                    args.TabName = ConstKey.FUNCTION_TAB_MYSITE;
                    args.SubTabName = FunctionEnum.SitePageList;
                    this.OnChangeMainFormTab(args);
                    return;
                }
            }
            using (frmApplyForExchange form = new frmApplyForExchange())
            {
                // The request pairs the logged-in user, as applicant, with the clicked site's URL
                // and owner.
                LinkApplySiteRequestInfo info = new LinkApplySiteRequestInfo();
                info.ApplyUserID = LoginInfo.CurrentUser.UserID;
                info.SiteUrl = item.Url;
                info.UserID = item.UserID;
                form.RequestInfo = info;
                // The combo's selected position is used as an index into mySiteUrlList, and when
                // that index is out of range the dialog gets an empty preset URL.
                if ((this.mySiteUrlList != null) && (this.mySiteUrlList.Count > 0) && (this.cmbForbiddenReport.SelectedIndex >= 0) && (this.cmbForbiddenReport.SelectedIndex < this.mySiteUrlList.Count))
                {
                    form.SelectedUrl = this.mySiteUrlList[this.cmbForbiddenReport.SelectedIndex].SiteUrl;
                }
                else
                {
                    form.SelectedUrl = string.Empty;
                }
                form.ShowDialog(this);
            }
        }

        private static void OpenSiteUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }
            string value = url.Trim();
            Uri uri;
            if (!Uri.TryCreate(value, UriKind.Absolute, out uri) || !IsWebUri(uri))
            {
                if (!Uri.TryCreate("http://" + value, UriKind.Absolute, out uri) || !IsWebUri(uri))
                {
                    return;
                }
            }
            // Process.Start hands the URL to the shell, which opens it in the default browser.
            Process.Start(uri.AbsoluteUri);
        }

        private static bool IsWebUri(Uri uri)
        {
            // Only http or https with a non-empty host passes, so no other scheme ever reaches
            // Process.Start.
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && !string.IsNullOrEmpty(uri.Host);
        }

        private void OnSiteUrlValidating(object e, CancelEventArgs g)
        {
        }

        private void OnSearchKeyDown(object e, KeyEventArgs g)
        {
            if (g.KeyCode == Keys.Return)
            {
                // Marking the key handled stops the text box from processing Enter further before
                // the list reloads.
                g.Handled = true;
                this.ReloadList();
            }
        }

        private void OnDetailThemeSelectedIndexChanged(object e, EventArgs g)
        {
            this.ReloadList();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components are released only on the explicit dispose path, not
            // when disposing is false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
