/*
 * The control switches its site grid between a default and a secondary column layout when a tab is
 * selected, and handles keyword filtering, context-menu actions and quota checks for sites. Both
 * tab selection and a filter change end by calling ut4HQWjqdv(true). Context-menu actions use the
 * selected row's index directly as an index into d9qHbPTy8f.SiteList, so they rely on grid rows
 * and that list sharing one order.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Tool;
using Lorvarix.SEO.CustomControl.DataGridView;
using Lorvarix.Utility;
using Lorvarix.Data.Model.LinkExchange;
using CCWin.SkinControl;
using WinCommon.CommonControl.DataGridView;
using System.Collections.Generic;
using WinCommon.FormHelper;
using WinCommon.CommonControl;

#endregion

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite : UserControl, IMainFunction
    {
        /// <summary>
        /// The column layout, button and header text, and the export parameter all depend on this
        /// tab-name check.
        /// </summary>
        private bool IsSecondaryTabSelected
        {
            get
            {
                return IMQHsWbd2x.SelectedTab.Name == "tabPageSecondary";
            }
        }

        #region   获取网站加星锁定情况
        /// <summary>
        /// With no URL this checks the account quota: a negative MaxSiteCount means no cap, while
        /// MaxSiteCount 5 with SiteCount 5 gives true. With a URL, the site is limited when its
        /// remaining days are at or below PromotionNoLimit, except for -1, which is never limited.
        /// </summary>
        public bool GetUpdateLimited(string siteUrl)
        {
            if (string.IsNullOrEmpty(siteUrl))
            {
                return LoginHome.MaxSiteCount >= 0 && LoginHome.SiteCount >= LoginHome.MaxSiteCount;
            }
            double expireDate = LoginHome.GetRemainingDays(siteUrl);
            return expireDate <= LoginHome.PromotionNoLimit && expireDate != -1;
        }
        #endregion

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // The handler can fire before the grid exists, and then nothing is rebuilt.
            if (TabHahlLsd == null)
            {
                return;
            }
            mACtQaJfdq.Text = "";
            DataGridViewColumn[] columns = null;
            // Layout is suspended on both the page and the grid so the columns are cleared and
            // re-added without a relayout for each column.
            e.TabPage.SuspendLayout();
            TabHahlLsd.SuspendLayout();
            TabHahlLsd.Columns.Clear();
            ktTHEaTrQg = true;

            if (IsSecondaryTabSelected)
            {
                k1bHdXbBp7.Text = "ButtonTextSecondary";
                B1Bt6PeFZb.HeaderText = "HeaderTextSecondary";
                // The secondary layout has 10 columns against 14 in the default one, so this
                // column gets a larger fill weight.
                B1Bt6PeFZb.FillWeight = 11f;
                columns = new DataGridViewColumn[] { y1PtHiGfg3, i7VttMUgoy, B1Bt6PeFZb, Wcrt2tSKhY, v1RtNUVe3W, uhAtqmTlH8, lMKtmrRXbP, Humt9MMXhv, k6RtT9x6ht, zPmtPTcdoe };
            }
            else
            {
                k1bHdXbBp7.Text = "ButtonTextDefault";
                B1Bt6PeFZb.HeaderText = "HeaderTextDefault";
                B1Bt6PeFZb.FillWeight = 9.37f;
                columns = new DataGridViewColumn[] { y1PtHiGfg3, i7VttMUgoy, B1Bt6PeFZb, tLhtA54oNp, M5BtRBvFCY, XZ7twNWe3v, Wcrt2tSKhY, v1RtNUVe3W, uhAtqmTlH8, lMKtmrRXbP, I5ntOnUrOr, Humt9MMXhv, k6RtT9x6ht, zPmtPTcdoe };
            }

            // Display order follows array position.
            for (int index = 0; index < columns.Length; index++)
            {
                columns[index].DisplayIndex = index;
            }
            TabHahlLsd.Columns.AddRange(columns);
            TabHahlLsd.ResumeLayout(false);
            // Adding the control to the new page moves it off the previous one, so both tabs share
            // one Jyotcmtsxw.
            e.TabPage.Controls.Add(Jyotcmtsxw);
            e.TabPage.ResumeLayout(false);
            ut4HQWjqdv(true);
        }

        #region 右键菜单点击处理
        private void filterBar1_TextChanged(object sender, KeywordSearchEventArgs e)
        {
            ut4HQWjqdv(true);
        }
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (TabHahlLsd.Rows.Count == 0)
            {
                return;
            }
            string menuName = e.ClickedItem.Text;

            // This item reads a site by row index, so it needs a selected row.
            if (TabHahlLsd.SelectedRows.Count == 0 && menuName == "添加到站点")
            {
                return;
            }

            int siteIndex = -1;
            if (TabHahlLsd.SelectedRows.Count > 0)
            {
                siteIndex = TabHahlLsd.SelectedRows[0].Index;
            }

            // When JskHvFXSen is true for the selected row, every menu action is blocked.
            if (siteIndex > -1 && JskHvFXSen(siteIndex))
            {
                return;
            }

            if (menuName == "添加到站点")
            {
                LinkSiteInfo siteInfo = d9qHbPTy8f.SiteList[siteIndex];
                LinkExchangeUrl.JumpUrl(siteInfo.SiteUrl);
            }
            else if (menuName == "网站地图")
            {
                // Exports every site on the current tab, with no keyword filter.
                LinkSiteExportParam exportParam = new LinkSiteExportParam();
                exportParam.UserId = LoginHome.CurrentUser.UserId;
                exportParam.Keyword = "";
                exportParam.IsSecondary = IsSecondaryTabSelected;
                exportParam.ExportType = LinkSiteExportType.All;
                LinkSiteExportHelper.Export(exportParam);
            }
            else if (menuName == "添加一组网站地图")
            {
                bool updateLimited = false;
                // The captured updateLimited flag carries the quota result from the first delegate
                // to the second, which opens SiteRobotAdd only under quota.
                AsyncMethodInvokeHelper helper = new AsyncMethodInvokeHelper(() =>
                {
                    updateLimited = GetUpdateLimited(string.Empty);
                }, () =>
                {
                    if (!updateLimited)
                    {
                        new SiteRobotAdd(this).Show();
                    }
                }, this);
                helper.Do();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This cleanup runs only on explicit disposal, before KegHyp8MaJ is released.
                RJlHhSR4aG();
                if (KegHyp8MaJ != null)
                {
                    KegHyp8MaJ.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
