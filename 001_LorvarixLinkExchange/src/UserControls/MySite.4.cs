/*
 * Keeps the user's site grid coloured and its context menu and action column working, using the
 * current response's SiteList as the data behind each grid row, so a row index also indexes that
 * array. Cell-formatting events check the index with hsmGx4toE0 and then pass the row's IsMatch
 * and IsWhiteList flags to KurGtyofpG for colouring. Clicks on the last column either open the
 * MySiteAdd dialog or ask for confirmation and start an asynchronous core-site change.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.LinkExchange.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WinCommon.CommonControl.DataGridView;
    using WinCommon.FormHelper;

    public partial class MySite : UserControl, IMainFunction
    {
        private void BnnGbtsV1l(object e, CancelEventArgs g)
        {
            // This only matters for items that need a selection; with no rows at all, every item
            // is disabled whatever its tag.
            bool flag = this.H4pGINf3FW.SelectedRows.Count > 0;
            foreach (ToolStripItem current in this.avMGDqAoO0.Items)
            {
                if (this.H4pGINf3FW.Rows.Count <= 0)
                {
                    current.Enabled = false;
                }
                else
                {
                    // An item tagged with an empty string needs a selected row, while any other
                    // tag, or no tag, leaves it enabled.
                    current.Enabled = flag || ((string) current.Tag != "");
                }
            }
        }

        /// <summary>
        /// Returns true when the index cannot be used, for example SiteList length 3 and e = 3, so
        /// callers continue only on false.
        /// </summary>
        private bool hsmGx4toE0(int e) =>
            (this.aUiGvUOFY6 == null) || (this.aUiGvUOFY6.SiteList == null) || (this.aUiGvUOFY6.SiteList.Length == 0) || (e < 0) || (e >= this.aUiGvUOFY6.SiteList.Length);

        private void JEpGpn1GGX()
        {
            // Any exception from stopping or aborting is swallowed, so this method never throws.
            try
            {
                this.VotGLs7PRu.Stop();
                if (this.xfOGMlvjhc != null)
                {
                    this.xfOGMlvjhc.Abort();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// e is the row, g the column, i the IsMatch flag and m the IsWhiteList flag; cell is null
        /// unless the cell is a link cell, and it is only used in the link-column branch.
        /// </summary>
        private void KurGtyofpG(int e, int g, bool i, bool m)
        {
            System.Windows.Forms.DataGridViewLinkCell cell = this.H4pGINf3FW[g, e] as System.Windows.Forms.DataGridViewLinkCell;
            try
            {
                string s = this.H4pGINf3FW.Columns[g].Name;
                switch (s)
                {
                    case "TextColumn1":
                    case "TextColumn2":
                    case "TextColumn3":
                    case "TextColumn4":
                    case "TextColumn5":
                        // For text columns the whitelist colour takes priority over the match or
                        // disabled colour.
                        if (m)
                        {
                            this.H4pGINf3FW[g, e].Style.ForeColor = DataGridViewColor.MustAuthSiteColor;
                        }
                        else
                        {
                            this.H4pGINf3FW[g, e].Style.ForeColor = i ? M0XqXSPfmmthfhhSGxZ() : DataGridViewColor.DisableSiteColor;
                        }
                        break;

                    case "LinkColumn1":
                    case "LinkColumn2":
                    case "LinkColumn3":
                    case "LinkColumn4":
                    case "LinkColumn5":
                    case "LinkColumn6":
                    case "LinkColumn7":
                    case "LinkColumn8":
                    case "LinkColumn9":
                    case "LinkColumn10":
                        Color color;
                        // For link columns the selected current row takes priority over the
                        // whitelist colour, and then over the match or disabled colour.
                        if ((this.H4pGINf3FW.SelectedRows.Count != 0) && (this.H4pGINf3FW.CurrentRow.Index == e))
                        {
                            color = zEPqQKPPpZcfZ2YLd0u();
                        }
                        else if (m)
                        {
                            color = DataGridViewColor.MustAuthSiteColor;
                        }
                        else
                        {
                            color = i ? DataGridViewColor.LinkColor : DataGridViewColor.DisableSiteColor;
                        }
                        // All three link states get the same colour, so a clicked or visited link
                        // does not change appearance.
                        cell.LinkColor = cell.ActiveLinkColor = cell.VisitedLinkColor = color;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void OQUG6GQ8x0(object e, DataGridViewCellMouseEventArgs g)
        {
            if (!this.hsmGx4toE0(g.RowIndex))
            {
                // Only the last column acts as the action column.
                if (g.ColumnIndex == (this.H4pGINf3FW.ColumnCount - 1))
                {
                    Rectangle cellDisplayRectangle = this.H4pGINf3FW.GetCellDisplayRectangle(g.ColumnIndex, g.RowIndex, false);
                    LinkMySiteItem item = this.aUiGvUOFY6.SiteList[g.RowIndex];
                    // Items for which eQDyY2KzDi3GVf7x4eF returns true ignore clicks.
                    if (!eQDyY2KzDi3GVf7x4eF(item))
                    {
                        // g.X is relative to the cell, so with width 80, X = 50 is past 40 and
                        // picks the confirm path, while X = 30 opens the edit dialog.
                        if (g.X > (cellDisplayRectangle.Width / 2))
                        {
                            string text;
                            // The "core" tab tag selects the unset question, and any other tab
                            // selects the set question.
                            if ((string) this.r0MGUw11h7.SelectedTab.Tag == "core")
                            {
                                text = "确认要取消此站为核心站点吗？";
                            }
                            else
                            {
                                text = "确认要将此站设置为核心站点吗？";
                            }
                            // Every answer except No goes ahead.
                            if (Xo08Y0PHKDbjfBfuPx0(text) != DialogResult.No)
                            {
                                this.pt4GRAj7LB(item);
                            }
                        }
                        else
                        {
                            MySiteAdd add = new MySiteAdd();
                            add.SetLinkSiteItem(GO6893YobOY1Jdp4Pu7(item));
                            add.LinkTaqSelected((string) this.r0MGUw11h7.SelectedTab.Tag == "core");
                            add.ShowDialog();
                            // The grid is refreshed through NKFG26PsRU(false) only when the dialog
                            // reports an update.
                            if (add.IsUpdate)
                            {
                                this.NKFG26PsRU(false);
                            }
                        }
                    }
                }
            }
        }

        private void pt4GRAj7LB(LinkMySiteItem e)
        {
            af cls = new af {
                ex = this
            };
            cls.linkMySiteItem = e;
            cls.errMsg = string.Empty;
            cls.delSucc = false;
            new AsyncMethodInvokeHelper(new MethodInvoker(cls.ey), new MethodInvoker(cls.ez), this).send();
        }

        private void pvnG3GuOoG(object e, DataGridViewCellFormattingEventArgs g)
        {
            // Colours are applied again on every formatting pass, so they follow the current flags
            // and selection.
            if (!this.hsmGx4toE0(g.RowIndex))
            {
                LinkMySiteItem item = this.aUiGvUOFY6.SiteList[g.RowIndex];
                this.KurGtyofpG(g.RowIndex, g.ColumnIndex, item.IsMatch, item.IsWhiteList);
            }
        }
    }
}
