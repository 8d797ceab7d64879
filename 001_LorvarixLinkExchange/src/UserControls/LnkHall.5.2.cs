/*
 * Handles user actions on the link-exchange site grid: cell clicks, the header checkbox, the Enter
 * key, page-size changes and a batch-apply button, and it also disposes the control. Cell clicks
 * act only when the last mouse-down on the grid was a left press, which the mouse-down handler
 * records in VL3n3IpUuL. The exchange column and the batch button share a check: when BrYnTdj1Xb
 * holds a single entry with an empty Url and the user answers Yes, they raise u94cieVDi5 with type
 * 312 and stop. Otherwise the entry of BrYnTdj1Xb at qsdnDcH2r4's selected index supplies the URL
 * given to the apply dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.Data;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Forms.Exchange;
using Lorvarix.Utility;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkHall : UserControl, IMainFunction
    {
        private void gvMainInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var grid = sender as DataGridViewEx;
                // Leaves when there is no data or the clicked cell is outside SiteList's range, so
                // the row indexing below stays within bounds.
                if (gJmnh3xMCJ == null || !WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange(gJmnh3xMCJ.SiteList, grid, e.ColumnIndex, e.RowIndex)) return;

                var item = gJmnh3xMCJ.SiteList[e.RowIndex];

                // Right-button clicks set this flag to false in the mouse-down handler and so do
                // nothing here.
                if (VL3n3IpUuL)
                {
                    var columnName = grid.Columns[e.ColumnIndex].Name;

                    switch (columnName)
                    {
                        case "Apply":
                            CommonTools.DownPointAction(item.Url);
                            break;
                        case "MyUrl":
                            // Finds the row's MyUrl among OjQnONu5tD, makes that position the only
                            // checked item in oOFnMyOVvZ, and then runs sQTcS12xDe.
                            var index = OjQnONu5tD.FindIndex(p => p.Url == item.MyUrl);

                            oOFnMyOVvZ.UnCheckAll();
                            oOFnMyOVvZ.SetItemChecked(index, true);

                            sQTcS12xDe();
                            break;
                        case "ExchangeStatus":
                            // The Count == 1 test runs first, so indexing [0] is safe, and the
                            // question is shown only when the single entry's Url is empty.
                            if (BrYnTdj1Xb.Count == 1 && ((string)BrYnTdj1Xb[0].Url).Length == 0 &&
                                CommonTools.ShowQuestion("您暂未设置资源位，为了能正常与对方交换，请先设置资源位") == DialogResult.Yes)
                            {
                                var arg = new ChangeMainFormTabEventArgs { EventProcessType = 312 };
                                u94cieVDi5(arg);
                                return;
                            }

                            // The using block disposes the dialog once ShowDialog returns.
                            using (var exchange = new frmApplyForExchange())
                            {
                                var request = new LinkApplySiteRequestInfo
                                {
                                    UserId = int.Parse(SingletonUser.UserInfo.UserId),
                                    SiteUrl = item.Url,
                                    SysUrl = item.SysUrl,
                                    UserType = ((int)SingletonUser.UserInfo.UserType).ToString()
                                };

                                exchange.RefreshInfo(request);

                                // Any out-of-range selection sends an empty SelectedUrl instead of
                                // indexing past the list. For example, SelectedIndex -1 gives
                                // string.Empty.
                                if (BrYnTdj1Xb != null && BrYnTdj1Xb.Count > 0 &&
                                    qsdnDcH2r4.SelectedIndex >= 0 && qsdnDcH2r4.SelectedIndex < BrYnTdj1Xb.Count)
                                {
                                    exchange.SelectedUrl = (string)BrYnTdj1Xb[qsdnDcH2r4.SelectedIndex].Url;
                                }
                                else
                                {
                                    exchange.SelectedUrl = string.Empty;
                                }

                                exchange.ShowDialog(this);
                            }

                            break;
                        case "IsMark":
                            item.IsMark = !item.IsMark;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from a click action is shown as an error box and does not leave
                // the event handler.
                CommonTools.ShowError("gvMainInfo_CellContentClick ERROR:" + ex.Message);
            }
        }

        private void gvMainInfo_ColumnHeaderCheckBoxClick(object sender,
            DataGridViewCheckBoxHeaderEventArgs e)
        {
            // Copies the header checkbox state to the IsMark flag of every row on the page.
            if (gJmnh3xMCJ == null || gJmnh3xMCJ.SiteList.Count <= 0) return;

            foreach (var info in gJmnh3xMCJ.SiteList)
            {
                info.IsMark = e.Checked;
            }
        }

        private void gvMainInfo_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            VL3n3IpUuL = e.Button == MouseButtons.Left;
        }

        private void gvMainInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Enter) return;

            // Suppressing the key press stops the grid's own Enter handling, which would move to
            // the next row, so only sQTcS12xDe runs.
            e.SuppressKeyPress = true;
            sQTcS12xDe();
        }

        private void perPageCountComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's selected position indexes sYUnvdoZf0, and that entry's Value is passed
            // to QvqcXkMcDB.
            QvqcXkMcDB(sYUnvdoZf0[cjKns3asmq.SelectedIndex].Value);
        }

        private void btnPublishMyUrl_Click(object sender, EventArgs e)
        {
            if (BrYnTdj1Xb.Count == 1 && ((string)BrYnTdj1Xb[0].Url).Length == 0 &&
                CommonTools.ShowQuestion("您暂未设置资源位，为了能正常与对方交换，请先设置资源位") == DialogResult.Yes)
            {
                var arg = new ChangeMainFormTabEventArgs { EventProcessType = 312 };
                u94cieVDi5(arg);
                return;
            }

            // With nothing selected, SelectedIndex is -1, so the URL is empty and the warning
            // below stops the batch.
            var requestUrl = qsdnDcH2r4.SelectedIndex >= 0 && qsdnDcH2r4.SelectedIndex < BrYnTdj1Xb.Count
                ? (string)BrYnTdj1Xb[qsdnDcH2r4.SelectedIndex].Url
                : string.Empty;

            if (requestUrl.Length == 0)
            {
                CommonTools.ShowWarning("请先选择我的资源位");
                return;
            }

            if (gJmnh3xMCJ == null)
            {
                CommonTools.ShowWarning("本页暂时没有可以申请的对象");
                return;
            }

            // Keeps only rows with StatusId 2 whose Status text is not the under-review value.
            var applyList = gJmnh3xMCJ.SiteList.FindAll(x =>
                (x.StatusId == 2 && !x.Status.Equals("审核中")));

            if (applyList.Count < 1)
            {
                CommonTools.ShowWarning("本页暂时没有可以申请的对象");
                return;
            }

            var batchApply = new BatchApply();
            var requestList = new List<LinkApplySiteRequestInfo>();

            foreach (var item in applyList)
            {
                // Builds one request per eligible row. The row details go as a JSON object whose
                // values are all strings.
                var request = new LinkApplySiteRequestInfo
                {
                    UserId = int.Parse(SingletonUser.UserInfo.UserId),
                    SiteUrl = item.Url,
                    SysUrl = item.SysUrl,
                    UserType = ((int)SingletonUser.UserInfo.UserType).ToString(),
                    // Every value goes out as a JSON string, escaped by the serializer.
                    ApplyInfo = WinCommon.Util.JsonHelper.JsonSerializer(new
                    {
                        SiteId = Convert.ToString(item.SiteId),
                        SiteName = Convert.ToString(item.SiteName),
                        ExchangeName = Convert.ToString(item.ExchangeId),
                        ExchangeType = Convert.ToString(item.TypeId),
                        Description = Convert.ToString(item.Description),
                        SiteConsumePoint = Convert.ToString(item.Point)
                    })
                };

                requestList.Add(request);
            }

            batchApply.requestList = requestList;
            batchApply.SelectedUrl = requestUrl;
            // ShowDialog blocks until the dialog closes. isClose then decides whether sQTcS12xDe
            // runs again.
            batchApply.ShowDialog();

            if (batchApply.isClose)
            {
                sQTcS12xDe();
            }

            // The dialog is not in a using block, so it is disposed here after its result has been
            // read.
            batchApply.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // jxAnprwglo is released only on an explicit Dispose call and not during finalization,
            // before the base class disposes the control.
            if (disposing && jxAnprwglo != null)
            {
                jxAnprwglo.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
