/*
 * Serves a virtual-mode grid whose cells are read from the monitorSiteList list by row index, so grid
 * rows and list items must stay in the same order and count. CellValueNeeded supplies each value
 * and sets per-cell colours. CellClick toggles the tick flag or opens an address. CellMouseClick
 * splits the last column into edit and delete halves and calls DataBind(false) after a
 * successful change. IsInvalidIndex guards every cell handler against header or out-of-range
 * indexes, and the context menu enables its items when it opens.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Utility.LinkExchange;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 链接监控
    /// </summary>
    public partial class LinkMonitor : UserControl, IMainFunction
	{
        #region Control Event

        /// <summary>
        /// Only the last grid column acts here; its left half edits and its right half deletes,
        /// matching the "[修改] [删除]" text drawn in that column.
        /// </summary>
        private void dgvLinkMonitor_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ( IsInvalidIndex( e.RowIndex ) )
                return;

            if ( e.ColumnIndex != dataGridViewSite.ColumnCount - 1 )
                return;

            // Only the cell width is used, because e.X is measured from the cell's left edge; for
            // a 120-pixel cell, a click at X 60 or less edits and one at 61 or more deletes.
            var pos = dataGridViewSite.GetCellDisplayRectangle( e.ColumnIndex, e.RowIndex, false );
            LinkMonitorSiteInfo linkMonitorSiteInfo = monitorSiteList[ e.RowIndex ];

            if ( e.X <= pos.Width/2 ) //modify info
            {
                Lorvarix.LinkExchange.Forms.LinkMonitorSiteAdd linkMonitorSiteAdd = new LinkMonitorSiteAdd
                    {
                        IsUpdate = true,
                        siteInfo = linkMonitorSiteInfo
                    };
                // The dialog is modal, so IsSuccess is read only after it closes; a cancelled or
                // failed edit returns without calling DataBind.
                linkMonitorSiteAdd.ShowDialog();
                bool isSuccess = linkMonitorSiteAdd.IsSuccess;
                linkMonitorSiteAdd.Dispose();
                if ( !isSuccess )
                    return;

                DataBind( false );
            }
            else //delete
            {
                // Answering No returns before anything is deleted.
                if ( MessageBox.Show( "确定要删除吗？", "提示", MessageBoxButtons.YesNo ) == DialogResult.No )
                    return;

                // DataBind is called only when Delete reports success; otherwise nothing more
                // happens here.
                if ( LinkMonitorSite.DelSite( LoginInfo.CurrentUser.UserID, linkMonitorSiteInfo.ID.ToString() ) )
                    DataBind( false );
            }
        }

        private void dgvLinkMonitor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ( IsInvalidIndex( e.RowIndex ) )
                return;

            if ( e.ColumnIndex < 0 )
                return;

            // The url stays empty unless an address column was clicked, so the tick column and all
            // other columns open no browser.
            string url = string.Empty;
            LinkMonitorSiteInfo info = monitorSiteList[ e.RowIndex ];
            string columnName = dataGridViewSite.Columns[ e.ColumnIndex ].Name;
            if ( columnName == SiteListColumnName.colID )
            {
                // The tick state is kept on the list item, not in the cell; CellValueNeeded reads
                // it back whenever the grid asks for that cell's value.
                info.IsCheck = !info.IsCheck;
            }
            else if ( columnName == SiteListColumnName.colOtherSite )
            {
                url = info.OtherSite;
            }
            else if ( columnName == SiteListColumnName.colMySite )
            {
                url = info.MySite;
            }

            if ( url.Length > 0 )
                OpenIE2Url.Nav2Url( url );
        }


        private void dgvLinkMonitor_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Any exception is caught and written to Trace, so a failing cell logs a message
            // instead of throwing out of the event.
            try
            {
                if ( IsInvalidIndex( e.RowIndex ) )
                    return;

                LinkMonitorSiteInfo info = monitorSiteList[ e.RowIndex ];
                string columnName = dataGridViewSite.Columns[ e.ColumnIndex ].Name;
                // Styles are set on the cell itself each time its value is requested, so the
                // colours follow the row's current data.
                DataGridViewCell cell = dataGridViewSite.Rows[ e.RowIndex ].Cells[ e.ColumnIndex ];
                if ( columnName == SiteListColumnName.colMySite )
                {
                    e.Value = info.MySite;
                    cell.Style.ForeColor = DataGridViewColor.LinkColor;
                }
                else if ( columnName == SiteListColumnName.colOtherSite )
                {
                    e.Value = info.OtherSite;
                    cell.Style.ForeColor = DataGridViewColor.LinkColor;
                }
                else if ( columnName == SiteListColumnName.colID )
                {
                    e.Value = info.IsCheck;
                }
                else if ( columnName == SiteListColumnName.colBR )
                {
                    e.Value = info.BR;
                }
                else if ( columnName == SiteListColumnName.colMyKeyword )
                {
                    e.Value = info.MyKeyword;
                }
                else if (columnName == SiteListColumnName.colOtherKeyword)
                {
                    e.Value = info.OtherKeyword;
                }
                else if ( columnName == SiteListColumnName.colExportLink )
                {
                    e.Value = info.ExportLink;
                }
                else if ( columnName == SiteListColumnName.colUpdateTime )
                {
                    e.Value = Convert.ToString( info.UpdateTime );
                }
                else if ( columnName == SiteListColumnName.colStatus )
                {
                    // A null or empty Status leaves the value unset and the text black;
                    // "正常" is green, "异常" is red, and any other text is grey.
                    Color color = Color.Black;
                    if ( !string.IsNullOrEmpty( info.Status ) )
                    {
                        e.Value = info.Status;
                        string status = info.Status;
                        if ( status == "正常" )
                            color = Color.Green;
                        else if ( status == "异常" )
                            color = Color.Red;
                        else
                            color = Color.Gray;
                    }
                    cell.Style.ForeColor = color;
                }
                else if ( columnName == SiteListColumnName.colOperation )
                {
                    e.Value = "[修改] [删除]";
                    cell.Style.ForeColor = DataGridViewColor.LinkColor;
                }
                else if ( columnName == SiteListColumnName.colGroupName )
                {
                    // With one group or none, the cell shows the "[改分组]" prompt. With more groups,
                    // it shows the name of the group whose Id equals info.Group, and a missing
                    // match leaves the value unset.
                    if ( siteGroupNameList.Count <= 1 )
                    {
                        e.Value = "[改分组]";
                    }
                    else
                    {
                        LinkMonitorGroupInfo ginfo = siteGroupNameList.Find(m=>{return m.GroupCode == info.GroupCode;});
                        if ( ginfo != null )
                            e.Value = ginfo.GroupName;
                    }
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine( "dgvLinkMonitor_CellValueNeeded" + err.Message );
            }
        }

        /// <summary>
        /// Returns true for a null or empty list, for negative indexes such as the header row's -1,
        /// and for indexes at or past Count, for example 3 in a three-item list.
        /// </summary>
        private bool IsInvalidIndex( int index )
        {
            if ( monitorSiteList == null || monitorSiteList.Count == 0 )
                return true;

            if ( index < 0 )
                return true;

            return index >= monitorSiteList.Count;
        }
        #endregion

        #region ThreadEvent
        void cmsMain_Opening(object sender, CancelEventArgs e)
        {
            // Every item is disabled when the grid has no rows. Otherwise an item whose text
            // contains "选中" is enabled only while at least one row is selected, and all other
            // items stay enabled.
            bool hasSelect = (dataGridViewSite.SelectedRows.Count > 0);

            foreach ( ToolStripItem item in commonMenu.Items )
            {
                if ( dataGridViewSite.Rows.Count <= 0 )
                    item.Enabled = false;
                else
                    item.Enabled = (hasSelect || !item.Text.Contains("选中"));
            }
        }
        #endregion

    }

}
