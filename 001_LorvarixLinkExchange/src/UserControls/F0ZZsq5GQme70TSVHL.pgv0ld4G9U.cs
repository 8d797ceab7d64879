/*
 * Routes clicks on the partner-site grid, by column name, to three actions: open the row's site in
 * the browser, check only the row's type and reload, or open the exchange application dialog. The
 * dialog is prefilled from the clicked row, the user context and the site in oA6kcT2isI picked by
 * cVGNuN7G0O's selected index. The key and selection handlers reload the list, and Dispose
 * releases oy5kCX9tPX along with the control.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.LinkExchange.CommonFunctionOperation;
using Lorvarix.LinkExchange.Services;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Data.Common;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon.CommonControl;
using Lorvarix.LinkExchange.BusinessEntity.LinkSite;
using Lorvarix.LinkExchange.Services.LinkExchange;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 交换大厅页面
    /// </summary>
    public partial class SubjectHall : UserControl, IMainFunction
    {
        #region Event

        private void eRtkvjJ1cT(object e, System.Windows.Forms.DataGridViewCellMouseEventArgs g)
        {
            DataGridViewEx grid = e as DataGridViewEx;
            // The range check runs before SiteList is indexed, so a click outside a valid data row
            // returns without touching the list.
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(DFckosOGR4.SiteList, (DataGridView)grid, g, false))
            {
                return;
            }

            LinkExchangeCenterItem item = DFckosOGR4.SiteList[g.RowIndex];
            // Right and middle clicks stop here, after the item has already been fetched.
            if (g.Button != MouseButtons.Left)
            {
                return;
            }

            string columnName = (string)grid.Columns[g.ColumnIndex].Name;
            // Column names are compared by their decoded values, so each branch matches exactly
            // one grid column.
            if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2228))
            {
                // Only an http or https address gets past ToWebUri, so Process.Start is never
                // given another scheme or an empty value.
                Uri siteUri = ToWebUri(item.Url);
                if (siteUri != null)
                {
                    System.Diagnostics.Process.Start(siteUri.AbsoluteUri);
                }
                return;
            }

            if (columnName == R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2192))
            {
                // The type filter is reset so that only the clicked row's type is checked, then
                // ggtktWoZjM reloads with that single filter.
                int typeIndex = mu7kIdmyNY.FindIndex(x => x.Id == item.TypeId);
                jE8krSgLZK.UnCheckAll();
                jE8krSgLZK.SetItemChecked(typeIndex, true);
                ggtktWoZjM();
                return;
            }

            if (columnName != R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2254))
            {
                return;
            }

            // When the user's only site has an empty Url, a Yes answer switches the main form to
            // the site page list and returns. A No answer falls through, and the dialog opens
            // anyway.
            if (oA6kcT2isI.Count == 1 && oA6kcT2isI[0].Url.Length == 0)
            {
                if (WinFormMessageBox.ShowConfirm(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10146)) == DialogResult.Yes)
                {
                    ChangeMainFormTabEventArgs tabArgs = new ChangeMainFormTabEventArgs();
                    tabArgs.Url = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(312);
                    tabArgs.FunctionEnum = FunctionEnum.SitePageList;
                    UaNk3BeSrt(tabArgs);
                    return;
                }
            }

            frmApplyForExchange applyForm = new frmApplyForExchange();
            try
            {
                LinkApplySiteRequestInfo request = new LinkApplySiteRequestInfo();
                request.Token = UserContext.Current.Token;
                request.Url = item.Url;
                request.SiteId = item.Id;
                // UserId is cast to int before ToString, so the request carries a whole number as
                // text.
                request.UserId = ((int)UserContext.Current.UserId).ToString();
                applyForm.Data = request;

                // If cVGNuN7G0O's index does not point into oA6kcT2isI, for example -1 with
                // nothing selected, the dialog gets an empty SelectedUrl instead of throwing.
                if (oA6kcT2isI != null && oA6kcT2isI.Count > 0
                    && cVGNuN7G0O.SelectedIndex >= 0 && cVGNuN7G0O.SelectedIndex < oA6kcT2isI.Count)
                {
                    applyForm.SelectedUrl = oA6kcT2isI[cVGNuN7G0O.SelectedIndex].Url;
                }
                else
                {
                    applyForm.SelectedUrl = string.Empty;
                }
                applyForm.ShowDialog(this);
            }
            finally
            {
                // The finally block disposes the modal form on every path, including when building
                // the request throws.
                if (applyForm != null)
                {
                    applyForm.Dispose();
                }
            }
        }

        #endregion

        private void wj6kLn9ywf(object e, System.ComponentModel.CancelEventArgs g)
        {
        }

        private static Uri ToWebUri(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return null;
            }

            string text = url.Trim();
            Uri uri;
            if (!Uri.TryCreate(text, UriKind.Absolute, out uri)
                && !Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + text, UriKind.Absolute, out uri))
            {
                return null;
            }

            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            {
                return null;
            }
            return uri;
        }

        private void aTokM4o3pE(object e, System.Windows.Forms.KeyEventArgs g)
        {
            if (g.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from also reaching the focused control
                // after the reload starts.
                g.SuppressKeyPress = true;
                ggtktWoZjM();
            }
        }

        private void QDkkW5BC5v(object e, EventArgs g)
        {
            // Reloads using the Value stored in holkTI3wiC at the selector's current index.
            X3JkxZxosB(holkTI3wiC[Il9Nfok9yR.SelectedIndex].Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && oy5kCX9tPX != null)
            {
                oy5kCX9tPX.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
