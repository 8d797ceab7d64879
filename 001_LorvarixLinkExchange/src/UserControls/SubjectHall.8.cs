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

    public partial class SubjectHall : UserControl, IMainFunction
    {
        /// <summary>
        /// Builds the search request from the filter controls; returns false after showing a
        /// message box when a range is invalid, in which case the caller must not send the request.
        /// </summary>
        private bool TryBuildRequest(out LinkExchangeCenterRequestInfo request, bool keepPage = false)
        {
            int value;
            request = new LinkExchangeCenterRequestInfo();
            if (keepPage)
            {
                // Only a kept page carries an offset: (current page - 1) * page size, e.g. page 3
                // with 20 rows gives 60. Without keepPage the offset keeps the default of a new
                // request, so a filter change starts again from the first page.
                oolE9HgCGlgYic78Xv6(request, (g3uvFogY2UCLyQhCGlh(this.kcKAtOmVHS) - 1) * asCUZfgtMtmQwNMryod(this.kcKAtOmVHS));
            }
            Kk9bdIg8o2T4MvcMYAq(request, true);
            LAXB8Cg6IJ0lhXLbAWF(request, asCUZfgtMtmQwNMryod(this.kcKAtOmVHS));
            f5WJ29gm3eWGc7SMt1E(request, yd4nOGgPgbGPt1PwCXh(wFm0YBgJHRJXNKpIQ7T()));

            switch (this.qvLATQm9mX.SelectedIndex)
            {
                case 1:
                    HYGPpigqFfrstdNISTs(request, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2156));
                    break;
                case 2:
                    HYGPpigqFfrstdNISTs(request, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2170));
                    break;
                default:
                    HYGPpigqFfrstdNISTs(request, "");
                    break;
            }

            // With nothing checked the site-type field keeps the default of a new request; the
            // checked items are collected into a list and joined into one string.
            if (this.ctU6X0UiVv.CheckedItems.Count > 0)
            {
                ap siteTypeFilter = new ap();
                siteTypeFilter.selectedsitetype = new List<int>();
                this.ctU6X0UiVv.CheckedItems.ForEach(new Action<object>(siteTypeFilter.fw));
                phNSjDgLSF7SYW5SViM(request, Extension.Join<int>(siteTypeFilter.selectedsitetype, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2278)));
                // For the option chosen at index 1 of the first filter the site-type list is
                // cleared again, so that option always overrides the checked site types.
                if (awwjUxgb2J5hE7y2fQe(NqEVLnglu59ASRabE8A(request), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2156)))
                {
                    phNSjDgLSF7SYW5SViM(request, string.Empty);
                }
            }

            // Each lookup array is guarded by length and index range because a combo box reports
            // -1 with no selection and may hold more items than the array.
            if (this.SXK6K4i3SS.Length != 0 && this.cs9Aq0pRfE.SelectedIndex >= 0 && this.cs9Aq0pRfE.SelectedIndex < this.SXK6K4i3SS.Length)
            {
                U0sENsgjHBOa6pPKqZq(request, this.SXK6K4i3SS[this.cs9Aq0pRfE.SelectedIndex].Value);
            }

            if (this.AEJ6DGRGmV.TextLength > 0)
            {
                wAb1f6gxSenoGQWcg4j(request, this.AEJ6DGRGmV.Text);
            }

            // Upper bound below lower bound is rejected before either value is written, so a bad
            // range never reaches the request.
            if (this.o0I6sSMqQm.Value > this.IaKA5Dd8tL.Value)
            {
                MessageBox.Show(this, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2284), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2314), MessageBoxButtons.OK);
                return false;
            }
            P4eTRMggaEW3M60KlFh(request, (int)this.IaKA5Dd8tL.Value);
            wvKfwNgswqL2c0kRIA7(request, (int)this.o0I6sSMqQm.Value);

            // Defaults of 0 and 10 stand for the full allowed range when the two text boxes are
            // left blank.
            Kabi6tgeQEqNeHiAcEG(request, 0);
            KqVhVIgNVRrIE5s8JRu(request, 10);

            if (this.c1kAAr9EF8.Text.Trim().Length > 0)
            {
                // Accepted values run from 0 to 10 inclusive; non-numeric text and values outside
                // that range both fail here.
                if (!int.TryParse(this.c1kAAr9EF8.Text, out value) || value > 10 || value < 0)
                {
                    MessageBox.Show(this, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2326), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2314), MessageBoxButtons.OK);
                    return false;
                }
                Kabi6tgeQEqNeHiAcEG(request, value);
            }

            if (this.PQMARn9Og5.Text.Trim().Length > 0)
            {
                if (!int.TryParse(this.PQMARn9Og5.Text, out value) || value > 10 || value < 0)
                {
                    MessageBox.Show(this, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2326), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2314), MessageBoxButtons.OK);
                    return false;
                }
                KqVhVIgNVRrIE5s8JRu(request, value);
            }

            // Compared after both optional boxes are applied, so a single filled box is also
            // checked against the other box's default.
            if (tAPRswgrG3u8MYDjCY5(request) > NH3SObgfV90TcqKTMFy(request))
            {
                MessageBox.Show(this, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2354), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2314), MessageBoxButtons.OK);
                return false;
            }

            // No valid selection falls back to 0 rather than leaving the field unset.
            if (this.KlF6eOH5Vf.Length != 0 && this.n7WAwXZBjL.SelectedIndex >= 0 && this.n7WAwXZBjL.SelectedIndex < this.KlF6eOH5Vf.Length)
            {
                pVmy9GgVDJr2CsWF1c8(request, this.KlF6eOH5Vf[this.n7WAwXZBjL.SelectedIndex].Value);
            }
            else
            {
                pVmy9GgVDJr2CsWF1c8(request, 0);
            }

            if (this.jVO609vToe.Length != 0 && this.URUA2h8kwt.SelectedIndex >= 0 && this.URUA2h8kwt.SelectedIndex < this.jVO609vToe.Length)
            {
                aeIwsRgp9Nu4yXN9ckL(request, this.jVO609vToe[this.URUA2h8kwt.SelectedIndex].Value);
            }
            else
            {
                aeIwsRgp9Nu4yXN9ckL(request, "");
            }

            if (this.owh6GAVNda != null && this.owh6GAVNda.Count > 0 && this.kMvANMw3YR.SelectedIndex >= 0 && this.kMvANMw3YR.SelectedIndex < this.owh6GAVNda.Count)
            {
                Fw8aHqgyVZZ873uVIpl(request, KTiLxog7ApQVtrpELlO(this.owh6GAVNda[this.kMvANMw3YR.SelectedIndex]));
            }
            else
            {
                Fw8aHqgyVZZ873uVIpl(request, string.Empty);
            }

            // Sorting is sent only after a header click has stored a column name; an empty name,
            // which is stored for unsortable columns, sends no sort.
            if (this.ytI6IG5f8F != null && YA89HqgSl0xmlG3O42x(this.ytI6IG5f8F).Length > 0)
            {
                SVWq2og1Mr9utgp8Ufw(request, YA89HqgSl0xmlG3O42x(this.ytI6IG5f8F));
                zJm3aWghKs8NNZYUZ1w(request, a3DpsKg3LtPswocAKrP(this.ytI6IG5f8F) == SortOrder.Ascending);
            }
            return true;
        }

        /// <summary>
        /// Locks the controls while a load runs so the user cannot start a second search or page
        /// change against a list that is being replaced.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            this.qjc6S2QoIh.Enabled = enabled;
            this.wWXA6cT4cO.Enabled = enabled;
            this.kcKAtOmVHS.Enabled = enabled;
        }

        private void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
        {
            if (this.o646jKNJkY != null)
            {
                this.o646jKNJkY(this, e);
            }
        }

        /// <summary>
        /// The first menu item needs no row and is handled before the list check; every other item
        /// acts on the current row of the grid.
        /// </summary>
        private void SiteMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string itemName = (string)MEGr7cgvdmLugZZg5SG(e.ClickedItem);
            if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2382))
            {
                YgYKCJg4G4oIRBbCFsH();
                return;
            }

            if (this.jEg6o9M0WA == null || this.jEg6o9M0WA.SiteList.Count == 0)
            {
                return;
            }

            // The grid row index is used directly as an index into SiteList, so the grid rows must
            // stay in the same order as that list.
            int rowIndex = this.wWXA6cT4cO.CurrentRow.Index;
            LinkExchangeCenterItem item = this.jEg6o9M0WA.SiteList[rowIndex];
            string itemText = (string)WHG9IkgiT3URJAZF3oE(sh85gYg0bGDUCOawFVt(item));

            if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2422))
            {
                ihensEg5pQKa6ke8pTx(sh85gYg0bGDUCOawFVt(item));
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2448))
            {
                jIhWifgHfcfyjAIkQ1t(itemText);
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2510))
            {
                gqV4ehgZhwmwvIrs2J6(sh85gYg0bGDUCOawFVt(item));
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2632))
            {
                s1GtTngBVKb6nDwpaHs(sh85gYg0bGDUCOawFVt(item));
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2672))
            {
                adnO9Lg94MM0W2h0UJu(sh85gYg0bGDUCOawFVt(item));
            }
            else if (itemName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2706))
            {
                GhfCGUgR9VNjEWay9TH(sh85gYg0bGDUCOawFVt(item), ehYhdcgToFEAnhfMPGi(item), this, null);
            }
        }

        /// <summary>
        /// Every filter change, search click and page change goes through the same reload.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            MgK6gjc2iF();
        }

        private void Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            MgK6gjc2iF();
        }

        private void SiteType_CheckedChanged(object sender, EventArgs e)
        {
            MgK6gjc2iF();
        }

        private void Pager_PageChanged(EventPagingArg e)
        {
            MgK6gjc2iF();
        }

        private void SiteGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewEx grid = sender as DataGridViewEx;
            // Only left clicks on headers sort; other buttons are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(this.jEg6o9M0WA.SiteList, grid, e, true))
            {
                return;
            }

            DataGridViewColumn column = grid.Columns[e.ColumnIndex];
            // Columns not in programmatic sort mode are left to the grid itself.
            if (column.SortMode != DataGridViewColumnSortMode.Programmatic)
            {
                return;
            }

            string columnName = (string)jNwSSnsKhX1MfDRwAqK(column);
            // These four columns are never sent as a sort key; clicking them clears the stored
            // sort instead.
            bool notSortable = columnName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2228)
                || columnName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2254)
                || columnName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2744)
                || columnName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2766);

            bool ascending = false;
            WinCommon.CommonControl.DataGridView.Common.ChangeSortDirection(grid, e, notSortable, ref ascending);

            // The sort state is created on first use and then reused, so a later search with
            // keepPage still sends the last chosen sort.
            if (this.ytI6IG5f8F == null)
            {
                this.ytI6IG5f8F = new GridSortColumn();
            }
            WM1W6asMIi7KAfcKPem(this.ytI6IG5f8F, notSortable ? SortOrder.None : (ascending ? SortOrder.Ascending : SortOrder.Descending));
            aKX5FUsYXPYGdQtvEnU(this.ytI6IG5f8F, notSortable ? "" : (string)jNwSSnsKhX1MfDRwAqK(column));
            MgK6gjc2iF();
        }
    }
}
