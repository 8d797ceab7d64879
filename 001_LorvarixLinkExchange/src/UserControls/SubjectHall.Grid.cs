/*
 * Supplies and colours the cells of a virtual-mode grid whose rows are the entries of
 * linkExchangeCenter.SiteList, matched by row index. CellValueNeeded picks each cell's value from
 * the row's item by column name and, for some columns, writes a tooltip onto dgvListLinks.
 * CellFormatting then sets the link colour of each column in linkColumnNames, giving the selected
 * row highlight text and unavailable rows a disabled colour in keyword_count. Both handlers return
 * early until linkExchangeCenter is set and the helper accepts the cell's range.
 */
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon.Util;
using System;
using System.Drawing;
using System.Windows.Forms;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class SubjectHall:UserControl, Lorvarix.LinkExchange.Common.IMainFunction
    {
        /// <summary>
        /// Sets link colours only for the columns listed in linkColumnNames; each of those must be a
        /// DataGridViewLinkCell or the cast throws.
        /// </summary>
        private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewEx dataGridView = sender as DataGridViewEx;

            // Both handlers can fire before linkExchangeCenter is loaded, so they leave the cell untouched
            // until it exists.
            if (linkExchangeCenter == null)
            {
                return;
            }

            // The range check runs before any SiteList[e.RowIndex] access below, so rows or
            // columns the helper rejects never index the list.
            if (WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(linkExchangeCenter.SiteList, dataGridView, e) == false)
            {
                return;
            }

            string[] colNames = linkColumnNames;
            for (int i = 0; i < colNames.Length; i++)
            {
                string colKeyName = colNames[i];
                DataGridViewLinkCell linkCell = (DataGridViewLinkCell)dataGridView.GetCellByKeyFieldName(colKeyName, e.RowIndex);

                // The selection test comes first, so a selected row gets HighlightText even when
                // its keyword_count entry is unavailable.
                if (dataGridView.CurrentRow != null && dataGridView.CurrentRow.Index == e.RowIndex)
                {
                    linkCell.LinkColor = SystemColors.HighlightText;
                    continue;
                }

                // Only keyword_count shows availability: for an unavailable row it takes the
                // disabled foreground, and every other listed column keeps the normal link colour.
                if (colKeyName == "keyword_count" && linkExchangeCenter.SiteList[e.RowIndex].IsUnavailable)
                {
                    linkCell.LinkColor = DataGridViewColor.UserUnableInputTextForeColor;
                    continue;
                }

                linkCell.LinkColor = DataGridViewColor.LinkColor;
            }
        }

        private void DataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;

            if (linkExchangeCenter == null)
            {
                return;
            }

            if (WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(linkExchangeCenter.SiteList, dataGridView, e) == false)
            {
                return;
            }

            // Each call reads a single item by index, so the grid holds no copy of the data and
            // SiteList order sets the row order.
            LinkExchangeCenterItem rowData = linkExchangeCenter.SiteList[e.RowIndex];

            // The Unicode form is used only in the LorvarixPr and GooglePr tooltips; the remaining
            // tooltips and the Domain column use rowData.Domain as stored.
            string displayDomain = DomainHelper.ToUnicode(rowData.Domain);
            string toolTip = string.Empty;
            // Columns are matched by Name, so a column whose name fits no case leaves e.Value
            // unset and gets no tooltip.
            string colKeyName = dataGridView.Columns[e.ColumnIndex].Name;

            switch (colKeyName)
            {
                case "unreadable_2766":
                    e.Value = rowData.AddTime.ToDateString();
                    break;
                case "unreadable_3064":
                    e.Value = rowData.LinkCount;
                    toolTip = string.Format("unreadable_3396", rowData.Domain, rowData.LinkCount);
                    break;
                case "unreadable_3094":
                    e.Value = rowData.Remark;
                    break;
                case "unreadable_3046":
                    e.Value = rowData.Domain;
                    break;
                case "unreadable_2192":
                    e.Value = rowData.Title;
                    break;
                case "keyword_count":
                    {
                        // Both the full domain and its main domain are in Unicode form, so the
                        // comparison below and the built value use the converted text.
                        string fullDomain = DomainHelper.ToUnicode(rowData.Domain);
                        string mainDomain = DomainHelper.GetMainDomain(fullDomain);
                        // string.Equals here is an exact, case-sensitive comparison: the full
                        // domain is kept only when it equals the fixed prefix followed by the main
                        // domain, and in every other case the main domain is used.
                        if (string.Equals(fullDomain, "unreadable_10116" + mainDomain))
                        {
                            // The value joins the prefix text, the chosen domain and rowData.Ip,
                            // and ends with an empty prov parameter.
                            e.Value = string.Concat(new string[] { "unreadable_10128", fullDomain, "&ip=", rowData.Ip, "&prov=" });
                        }
                        else
                        {
                            e.Value = string.Concat(new string[] { "unreadable_10128", mainDomain, "&ip=", rowData.Ip, "&prov=" });
                        }
                        toolTip = string.Format("unreadable_3378", rowData.Domain);
                        break;
                    }
                case "unreadable_2916":
                    e.Value = rowData.Baidu.ToString();
                    toolTip = string.Format("unreadable_3226", rowData.Domain, rowData.Baidu.ToString());
                    break;
                case "unreadable_2820":
                    e.Value = rowData.UpdateTime.ToDateTimeString();
                    toolTip = string.Format("unreadable_8856", rowData.Domain, rowData.UpdateTime.ToDateTimeString());
                    break;
                case "unreadable_2254":
                    e.Value = "unreadable_3438";
                    break;
                case "unreadable_2796":
                    e.Value = rowData.IsUnavailable;
                    break;
                case "unreadable_2986":
                    e.Value = rowData.LorvarixPr.ToString();
                    toolTip = string.Format("unreadable_3316", displayDomain, rowData.LorvarixPr.ToString());
                    break;
                case "unreadable_2744":
                    e.Value = rowData.Status;
                    break;
                case "unreadable_2938":
                    e.Value = rowData.Sogou.ToString();
                    toolTip = string.Format("unreadable_3256", rowData.Domain, rowData.Sogou.ToString());
                    break;
                case "unreadable_2878":
                    e.Value = rowData.GooglePr.ToString();
                    toolTip = string.Format("unreadable_3196", displayDomain, rowData.GooglePr.ToString());
                    break;
            }

            // Columns that set no tooltip leave toolTip empty and return here, without touching
            // the cell's ToolTipText.
            if (toolTip.Length <= 0)
            {
                return;
            }

            // Written through dgvListLinks rather than the sender, so this only reaches the right
            // cell when that field is the grid raising the event.
            dgvListLinks.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = toolTip;
        }
    }
}
