/*
 * Turns the filter controls of this part of SubjectHall into a LinkExchangeCenterRequestInfo and
 * responds to user actions around the site grid. Search clicks, filter and site-type changes, page
 * changes and header clicks all call ReloadList. TryBuildRequest reads the control state when
 * building the request and stops at the first invalid value, showing a message box. Header clicks
 * store the chosen column and direction in gridSortColumn, and TryBuildRequest later copies them
 * into the request. The context-menu handler and the header-click check both read
 * linkExchangeCenter.SiteList, so menu actions use the grid row's index to find the site entry.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Lorvarix.Data.Model.LinkExchange.ApiRequest;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.LinkExchange.Common;
    using WinCommon.CommonControl.DataGridView;
    using WinControlEx;
    using WinCommon.Util;
    using Lorvarix.Data.Model;

    public partial class SubjectHall : UserControl, IMainFunction
    {
        /// <summary>
        /// Returns false after showing a message when a price or weight value is invalid, so
        /// callers must not send the request then; the out value is still assigned but only partly
        /// filled. When keepPage is true, start is the zero-based offset of the current page: page
        /// 3 with size 20 gives (3 - 1) * 20 = 40.
        /// </summary>
        private bool TryBuildRequest(out LinkExchangeCenterRequestInfo request, bool keepPage = false)
        {
            int value;
            request = new LinkExchangeCenterRequestInfo();
            if (keepPage)
            {
                request.start = (this.pageControl.PageCurrent - 1) * this.pageControl.PageSize;
            }
            request.ismy = true;
            request.size = this.pageControl.PageSize;
            request.uid = LoginInfo.CurrentUser.UserID;

            // Index 1 and index 2 each get their own filter value, and any other index, including
            // -1 for no selection, sends an empty filter.
            switch (this.cmbPagination.SelectedIndex)
            {
                case 1:
                    request.filter = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2156);
                    break;
                case 2:
                    request.filter = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2170);
                    break;
                default:
                    request.filter = "";
                    break;
            }

            if (this.cboSocial.CheckedItems.Count > 0)
            {
                List<int> selectedsitetype = new List<int>();
                this.cboSocial.CheckedItems.ForEach(x => selectedsitetype.Add(((ComboBoxData<int>)x).Value));
                // The checked values are joined into one string, and if the result equals the
                // filter value used for index 1, sitetype is sent empty instead.
                request.sitetype = Extension.Join<int>(selectedsitetype, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2278));
                if (string.Equals(request.sitetype, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2156)))
                {
                    request.sitetype = string.Empty;
                }
            }

            // Category is set only when the selected index is inside categoryData; otherwise it
            // keeps whatever the new request object starts with, as there is no else branch.
            if (this.categoryData.Length != 0 && this.cmbReject.SelectedIndex >= 0 && this.cmbReject.SelectedIndex < this.categoryData.Length)
            {
                request.category = this.categoryData[this.cmbReject.SelectedIndex].Value;
            }

            if (this.txtSearch.TextLength > 0)
            {
                request.keyword = this.txtSearch.Text;
            }

            // numWeight supplies minprice and numTotalWeight supplies maxprice, so a minimum above
            // the maximum is rejected before either is stored.
            if (this.numWeight.Value > this.numTotalWeight.Value)
            {
                MessageBox.Show(this, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2284), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2314), MessageBoxButtons.OK);
                return false;
            }
            // The casts drop any fraction, so 12.7 becomes 12.
            request.maxprice = (int)this.numTotalWeight.Value;
            request.minprice = (int)this.numWeight.Value;

            // The weight range defaults to the full 0 to 10, and each text box only narrows it
            // when it holds non-blank text.
            request.minweight = 0;
            request.maxweight = 10;

            if (this.txtRangeMin.Text.Trim().Length > 0)
            {
                // Any value that does not parse, or falls outside 0 to 10, stops the build; for
                // example "11" or "abc" is rejected, while "5" sets minweight to 5.
                if (!int.TryParse(this.txtRangeMin.Text, out value) || value > 10 || value < 0)
                {
                    MessageBox.Show(this, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2326), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2314), MessageBoxButtons.OK);
                    return false;
                }
                request.minweight = value;
            }

            if (this.txtRangeMax.Text.Trim().Length > 0)
            {
                if (!int.TryParse(this.txtRangeMax.Text, out value) || value > 10 || value < 0)
                {
                    MessageBox.Show(this, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2326), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2314), MessageBoxButtons.OK);
                    return false;
                }
                request.maxweight = value;
            }

            // Checked after both boxes are read, so min "7" with max "3" is rejected even though
            // each value is valid alone.
            if (request.minweight > request.maxweight)
            {
                MessageBox.Show(this, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2354), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2314), MessageBoxButtons.OK);
                return false;
            }

            // Area, siteproperty and domain fall back to 0, an empty string or string.Empty when
            // nothing valid is selected, unlike category, which is left unset.
            if (this.siteTypeData.Length != 0 && this.cboAdType.SelectedIndex >= 0 && this.cboAdType.SelectedIndex < this.siteTypeData.Length)
            {
                request.area = this.siteTypeData[this.cboAdType.SelectedIndex].Value;
            }
            else
            {
                request.area = 0;
            }

            if (this.languageData.Length != 0 && this.cmbCheckStatus.SelectedIndex >= 0 && this.cmbCheckStatus.SelectedIndex < this.languageData.Length)
            {
                request.siteproperty = this.languageData[this.cmbCheckStatus.SelectedIndex].Value;
            }
            else
            {
                request.siteproperty = "";
            }

            if (this.mySiteUrlList != null && this.mySiteUrlList.Count > 0 && this.cmbForbiddenReport.SelectedIndex >= 0 && this.cmbForbiddenReport.SelectedIndex < this.mySiteUrlList.Count)
            {
                request.domain = this.mySiteUrlList[this.cmbForbiddenReport.SelectedIndex].SiteUrl;
            }
            else
            {
                request.domain = string.Empty;
            }

            // The sort is sent only after a header click has stored a sortable column name; an
            // empty name leaves orderby and asc unset.
            if (this.gridSortColumn != null && this.gridSortColumn.ColumnName.Length > 0)
            {
                request.orderby = this.gridSortColumn.ColumnName;
                request.asc = this.gridSortColumn.SortOrder == SortOrder.Ascending;
            }
            return true;
        }

        /// <summary>
        /// Enables or disables the button panel, the grid and the pager together.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            this.pnlBtns.Enabled = enabled;
            this.dgvListLinks.Enabled = enabled;
            this.pageControl.Enabled = enabled;
        }

        private void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
        {
            // The null check skips raising the event when no handler is attached.
            if (this.ChangeMainFormTab != null)
            {
                this.ChangeMainFormTab(this, e);
            }
        }

        private void SiteMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string itemName = e.ClickedItem.Name;
            // This item is handled before the site list is checked because it does not use a grid
            // row.
            if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2382))
            {
                CommonMenuItemMethod.BlacklistManage();
                return;
            }

            if (this.linkExchangeCenter == null || this.linkExchangeCenter.SiteList.Count == 0)
            {
                return;
            }

            // The current grid row index is used directly as the SiteList index, so grid rows must
            // stay in the same order as SiteList.
            int rowIndex = this.dgvListLinks.CurrentRow.Index;
            LinkExchangeCenterItem item = this.linkExchangeCenter.SiteList[rowIndex];
            // The bare host is passed only to the SEO check; the other actions receive the full
            // URL.
            string itemText = DomainHelper.GetUrlHost(item.Url);

            if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2422))
            {
                CommonMenuItemMethod.OpenSite(item.Url);
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2448))
            {
                CommonMenuItemMethod.LorvarixSEOCheck(itemText);
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2510))
            {
                CommonMenuItemMethod.BaiduRecord(item.Url);
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2632))
            {
                CommonMenuItemMethod.GoogleRecord(item.Url);
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2672))
            {
                CommonMenuItemMethod.So360Record(item.Url);
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2706))
            {
                CommonMenuItemMethod.AddToBlacklist(item.Url, item.SiteName, this, null);
            }
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            ReloadList();
        }

        private void Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadList();
        }

        private void SiteType_CheckedChanged(object sender, EventArgs e)
        {
            ReloadList();
        }

        private void Pager_PageChanged(EventPagingArg e)
        {
            ReloadList();
        }

        private void SiteGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only left clicks on a legal cell range of a column with Programmatic sort mode
            // change the sort; other clicks return without reloading.
            DataGridViewEx grid = sender as DataGridViewEx;
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(this.linkExchangeCenter?.SiteList, grid, e, true))
            {
                return;
            }

            DataGridViewColumn column = grid.Columns[e.ColumnIndex];
            if (column.SortMode != DataGridViewColumnSortMode.Programmatic)
            {
                return;
            }

            string columnName = column.Name;
            // These four columns count as not sortable: the stored sort order becomes None and the
            // column name becomes empty, which makes TryBuildRequest leave out orderby.
            bool notSortable = columnName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2228)
                || columnName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2254)
                || columnName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2744)
                || columnName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2766);

            bool ascending = false;
            // The direction is whatever ChangeSortDirection leaves in ascending, so the false set
            // above is only a starting value.
            WinCommon.CommonControl.DataGridView.Common.ChangeSortDirection(grid, e, notSortable, ref ascending);

            if (this.gridSortColumn == null)
            {
                // gridSortColumn is created on the first sortable header click and reused after
                // that, so its last value carries into every later request.
                this.gridSortColumn = new GridSortColumn();
            }
            this.gridSortColumn.SortOrder = notSortable ? SortOrder.None : (ascending ? SortOrder.Ascending : SortOrder.Descending);
            this.gridSortColumn.ColumnName = notSortable ? "" : column.Name;
            ReloadList();
        }
    }
}
