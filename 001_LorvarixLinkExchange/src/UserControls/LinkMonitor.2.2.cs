/*
 * Fills the cells of the grid n7K65S7PF3 from the site list euBtoWNGUk and turns clicks on the
 * grid into actions. CellValueNeeded looks up the site at the same row index and uses the column's
 * DataPropertyName to pick the field to show, setting link colours and a status colour as it goes.
 * A mouse-down on the last column opens the edit dialog or asks before deleting, depending on
 * which half of the cell was hit. After a successful edit or delete it calls HbrtC0aENb(false). A
 * plain click toggles the friend-link flag or opens an address, and the context-menu handler hides
 * items that need a selected row.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Lorvarix.Data.Model.LinkExchange;

using WinCommon.CommonControl.DataGridView;

using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Controls;


namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 链接监控 用户控件
    /// </summary>
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        #region 【数据表格】 相关方法==============================

        /// <summary>
        /// 网站检查结果数据表格 显示数据时
        /// </summary>
        private void _dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Any exception while producing a value is caught here and shown through MessageBoxEx
            // as the resource error text followed by the exception message, so it does not leave
            // the handler.
            try
            {
                // Indexes outside the list get no value, for example -1 for a header, or 5 when
                // the list holds 5 sites.
                if (NotInRange(e.RowIndex))
                {
                    return;
                }

                string toolTipText = string.Empty;
                if (euBtoWNGUk == null || euBtoWNGUk.Count <= 0)
                {
                    return;
                }

                // The grid row index is used directly as the list index, so the grid's row order
                // has to match the order of euBtoWNGUk.
                LinkMonitorSiteInfo siteInfo = euBtoWNGUk[e.RowIndex];
                DataGridViewCell cell = n7K65S7PF3.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Columns are matched by DataPropertyName, not by header text or position, so a
                // new column needs a matching case here before it shows any data.
                string columnName = (string)n7K65S7PF3.Columns[e.ColumnIndex].DataPropertyName;
                switch (columnName)
                {
                    #region 网址 数据绑定

                    case "Url":
                        {
                            e.Value = siteInfo.Url;
                            // Drawn in the link colour because LinkMonitor_MouseClick opens this
                            // address when the cell is clicked.
                            cell.Style.ForeColor = DataGridViewColor.LinkColor;
                            break;
                        }
                    #endregion 网址 数据绑定 [结束]

                    #region 网站名称 数据绑定
                    case "SiteName":
                        {
                            e.Value = siteInfo.SiteName;
                            break;
                        }

                    #endregion 网站名称 数据绑定 [结束]

                    #region 权重 数据绑定

                    case "WeightInfo":
                        {
                            e.Value = siteInfo.WeightInfo;
                            break;
                        }

                    #endregion 权重 数据绑定 [结束]

                    #region SEO数据 数据绑定

                    case "SeoInfo":
                        {
                            e.Value = siteInfo.SeoInfo;
                            break;
                        }

                    #endregion SEO数据 数据绑定 [结束]

                    #region 快照日期 数据绑定

                    case "SnapShot":
                        {
                            // Only the date part is shown, in the current culture's short date
                            // pattern.
                            e.Value = siteInfo.SnapShot.ToShortDateString();

                            break;
                        }

                    #endregion 快照日期 数据绑定 [结束]

                    #region 友链 数据绑定

                    case "HasFriendLink":
                        {
                            e.Value = siteInfo.HasFriendLink;

                            break;
                        }

                    #endregion 友链 数据绑定 [结束]

                    #region 默认链接 数据绑定

                    case "UseDefaultUrl":
                        {
                            // The column key is "UseDefaultUrl" but the value shown is the
                            // DefaultUrl text, and LinkMonitor_MouseClick opens that same text.
                            e.Value = siteInfo.DefaultUrl;
                            cell.Style.ForeColor = DataGridViewColor.LinkColor;

                            break;
                        }

                    #endregion 默认链接 数据绑定 [结束]

                    #region 收录 数据绑定

                    case "IsInclude":
                        {
                            // Gray is kept when IsIncludeExt is null or empty, and in that case
                            // e.Value is never set, so the cell stays blank.
                            Color foreColor = Color.Gray;
                            if (!string.IsNullOrEmpty(siteInfo.IsIncludeExt))
                            {
                                e.Value = siteInfo.IsIncludeExt;

                                string includeText = siteInfo.IsIncludeExt;
                                // Exact text matching: "正常" is green, "异常" is red, and any other
                                // non-empty text is black.
                                if (includeText == "正常")
                                {
                                    foreColor = Color.Green;
                                }
                                else if (includeText == "异常")
                                {
                                    foreColor = Color.Red;
                                }
                                else
                                {
                                    foreColor = Color.Black;
                                }
                            }

                            cell.Style.ForeColor = foreColor;

                            break;
                        }

                    #endregion 收录 数据绑定 [结束]

                    #region 分组 数据绑定
                    case "GroupName":
                        {
                            // When RgstI8AgGN holds one entry or none, the column shows an empty
                            // string for every row. For example, Count 1 gives "".
                            if (RgstI8AgGN.Count <= 1)
                            {
                                e.Value = "";
                                break;
                            }

                            // Takes the first entry whose GroupID equals the site's GroupID. If
                            // nothing matches, e.Value is left unset and the cell is blank.
                            LinkMonitorGroupInfo group = RgstI8AgGN.Find(item => item.GroupID == siteInfo.GroupID);
                            if (group != null)
                            {
                                e.Value = group.GroupName;
                            }
                            break;
                        }
                    #endregion 分组 数据绑定 [结束]

                    #region 最后检查时间 数据绑定
                    case "LastCheckTime":
                    {
                        e.Value = siteInfo.LastCheckTime;
                        break;
                    }
                    #endregion 最后检查时间 数据绑定 [结束]

                    #region 操作 信息

                    case "MarkWords":
                        {
                            // Both action words sit in one cell. CellMouseDown chooses between
                            // them by the horizontal click position: the left half edits and the
                            // right half deletes.
                            e.Value = "修改  删除";
                            cell.Style.ForeColor = DataGridViewColor.LinkColor;
                            break;
                        }

                    #endregion 操作 信息 [结束]

                    default:
                        {
                            break;
                        }
                }

                if (toolTipText.Length > 0)
                {
                    cell.ToolTipText = toolTipText;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowMessage(Lorvarix.LinkExchange.Properties.Resources.CellValueNeededErrMsg + ex.Message);
            }
        }

        /// <summary>
        /// 网站检查结果数据表格 单元格 鼠标按下
        /// </summary>
        private void _dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (NotInRange(e.RowIndex))
            {
                return;
            }

            // 仅最后一列响应修改/删除
            if (e.ColumnIndex != n7K65S7PF3.ColumnCount - 1)
            {
                return;
            }

            // cutOverflow false returns the full cell rectangle even when the cell is partly
            // scrolled out of view, so half of its width is the true middle of the cell.
            Rectangle cellRect = n7K65S7PF3.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            LinkMonitorSiteInfo siteInfo = euBtoWNGUk[e.RowIndex];

            #region 点击单元格左半部分时修改

            // e.X is measured from the cell's left edge. With a 120-pixel-wide cell, an X from 0
            // to 60 edits, and 61 or more goes on to the delete prompt.
            if (e.X <= cellRect.Width / 2)
            {
                // The dialog gets the same siteInfo object taken from the list, with IsUpdate set
                // so it opens as an edit rather than an add.
                LinkMonitorSiteAdd updateForm = new LinkMonitorSiteAdd { IsUpdate = true, siteInfo = siteInfo };
                updateForm.ShowDialog();
                if (updateForm.IsSuccess)
                {
                    // Called only when the dialog reports success; if it does not, nothing more
                    // happens here.
                    HbrtC0aENb(false);
                }
                return;
            }

            #endregion 点击单元格左半部分时修改 [结束]

            // 点击单元格右半部分时删除
            if (MessageBoxEx.Show("请选择是否删除该记录?") != DialogResult.No &&
                GlobalDataHelper.LinkMonitorSiteInfo_delete(siteInfo.SiteID))
            {
                // Reached only when the prompt's answer is anything other than No and
                // LinkMonitorSiteInfo_delete returns true for this SiteID.
                HbrtC0aENb(false);
            }
        }

        #endregion 【数据表格】 相关方法 [结束]

        #region 鼠标点击事件==============================

        /// <summary>
        /// 链接监控界面 单元格点击时事件
        /// </summary>
        private void LinkMonitor_MouseClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same guard as the other row handlers, so euBtoWNGUk is indexed only at a valid
            // position.
            if (NotInRange(e.RowIndex))
            {
                return;
            }

            // Only the Url and UseDefaultUrl cases fill this; left empty, it stops any process
            // from starting below.
            string url = string.Empty;
            LinkMonitorSiteInfo siteInfo = euBtoWNGUk[e.RowIndex];

            switch ((string)n7K65S7PF3.Columns[e.ColumnIndex].DataPropertyName)
            {
                #region 友情链接 点击时
                case "HasFriendLink":
                    {
                        // Only the in-memory flag on the list's object is flipped; no save call is
                        // made here. The cell picks up the new value the next time CellValueNeeded
                        // asks for it.
                        siteInfo.HasFriendLink = !siteInfo.HasFriendLink;

                        break;
                    }
                #endregion 友情链接 点击时[结束]
                #region 默认链接 点击时
                case "UseDefaultUrl":
                    {
                        url = siteInfo.DefaultUrl;
                        break;
                    }
                #endregion 默认链接 点击时[结束]
                #region 网址 点击时
                case "Url":
                    {
                        url = siteInfo.Url;
                        break;
                    }
                #endregion 网址 点击时[结束]

                default:
                    {
                        break;
                    }
            }

            if (url.Length > 0)
            {
                // Passing an address string to Process.Start hands it to the system's default
                // handler for that kind of address.
                Process.Start(url);
            }
        }

        #endregion 鼠标点击事件 [结束]

        /// <summary>
        /// 当前选定的行是否在数据表格的有效范围内
        /// </summary>
        private bool NotInRange(int index)
        {
            // True for a null or empty list and for any index outside 0 to Count-1. For example,
            // with Count 3, both -1 and 3 are out of range, while 0, 1 and 2 are in range.
            return euBtoWNGUk == null || euBtoWNGUk.Count == 0 || index < 0 || index >= euBtoWNGUk.Count;
        }

        #region 右键菜单打开事件

        /// <summary>
        /// 右键菜单打开时
        /// </summary>
        private void LinkMonitor_Enter(object sender, CancelEventArgs e)
        {
            // 是否有选中行
            bool hasSelectedRow = n7K65S7PF3.SelectedRows.Count > 0;

            // 右键菜单
            foreach (ToolStripItem item in Vyr6nJHPW7.Items)
            {
                // 没有数据时全部隐藏
                if (n7K65S7PF3.Rows.Count <= 0)
                {
                    // When the grid has no rows, every menu item is hidden whatever its Tag.
                    item.Visible = false;
                    continue;
                }

                // 依赖选中行的菜单项
                bool isNotSelectedItem = !((string)item.Tag).StartsWith("Selected");

                // Items whose Tag starts with "Selected" are shown only while a row is selected.
                // All other items are shown whenever the grid has rows. Every item's Tag is cast
                // to string here.
                item.Visible = hasSelectedRow || isNotSelectedItem;
            }
        }

        #endregion 右键菜单打开事件 [结束]
    }
}
