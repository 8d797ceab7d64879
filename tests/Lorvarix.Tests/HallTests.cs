using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Forms.Exchange;
using Lorvarix.LinkExchange.UserControls;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using WinControlEx;
using Xunit;

namespace Lorvarix.Tests
{
    [Collection("service")]
    public class HallTests
    {
        public HallTests()
        {
            TestEnv.Init();
        }

        private static Form Host(Control page)
        {
            var form = new Form { Width = 1000, Height = 600 };
            page.Dock = DockStyle.Fill;
            form.Controls.Add(page);
            form.Show();
            return form;
        }

        private static void ClickCell(DataGridView grid, string column, int row)
        {
            int col = grid.Columns[column].Index;
            Ui.Raise(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            Ui.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(col, row));
        }

        [Fact]
        public void LnkHallSearchesPagesAndAppliesOnceAndInBatchUntilTheDailyLimit()
        {
            TestData.SignIn("2101");
            TestData.AddSite(2101, "www.hall-mine.example", "我的站", "我的关键词,第二词");
            for (int i = 1; i <= 22; i++)
            {
                TestData.AddSite(2102, "www.hall-other" + i + ".example", "其他站" + i, "其他");
            }

            var hall = new LnkHall();
            using (Form form = Host(hall))
            {
                var grid = TestEnv.Field<DataGridView>(hall, "dgMain");
                var pager = TestEnv.Field<UcPageControl>(hall, "ucDataPage");
                Ui.WaitUntil(() => pager.NMax >= 25 && grid.RowCount == 20 && grid.Enabled, () => pager.NMax + " " + grid.RowCount + " " + grid.Enabled);

                // a filter: only the partner's sites match "伙伴"
                TestEnv.Field<TextBox>(hall, "txtKeyword").Text = "伙伴";
                TestEnv.Field<Button>(hall, "btnFilter").PerformClick();
                Ui.WaitUntil(() => pager.NMax == 3 && grid.RowCount == 3 && grid.Enabled);
                Assert.Contains("伙伴", (string)grid.Rows[0].Cells["colText4"].Value);

                // a page change
                TestEnv.Field<TextBox>(hall, "txtKeyword").Text = "";
                TestEnv.Field<Button>(hall, "btnFilter").PerformClick();
                Ui.WaitUntil(() => pager.NMax >= 25 && grid.Enabled);
                int total = pager.NMax;
                pager.PageCurrent = 2;
                pager.Bind(true);
                Ui.WaitUntil(() => grid.RowCount == total - 20 && grid.Enabled);

                // one application through the apply dialog
                var center = TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "_linkExchangeCenter");
                string target = center.SiteList[0].Url;
                Ui.OnNextDialog<frmApplyForExchange>(dialog =>
                {
                    var keyWords = TestEnv.Field<ComboBox>(dialog, "cboKeyWords");
                    Ui.WaitUntil(() => keyWords.Items.Count == 2 && TestEnv.Field<Button>(dialog, "btnApply").Enabled);
                    TestEnv.Field<Button>(dialog, "btnApply").PerformClick();
                    Ui.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
                });
                ClickCell(grid, "colLink3", 0);
                // Mono re-enables the forms a dialog disabled in its FormClosed step, which a
                // dialog closed from a toast's callback can miss after earlier dialogs.
                form.Enabled = true;
                Assert.Equal(1, LinkSiteApplyLimit.GetCurDateApplyTimes("www.hall-mine.example"));

                // a batch application to the ticked sites
                Ui.WaitUntil(() => grid.Enabled);
                center = TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "_linkExchangeCenter");
                for (int i = 1; i <= 4; i++)
                {
                    center.SiteList[i].IsRow = true;
                }
                Ui.OnNextDialog<BatchApply>(dialog =>
                {
                    Ui.WaitUntil(() => TestEnv.Field<ComboBox>(dialog, "cmbSelectKw").Items.Count == 2);
                    TestEnv.Field<Button>(dialog, "btnAllApply").PerformClick();
                    Ui.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
                });
                TestEnv.Field<Button>(hall, "btnExportSelected").PerformClick();
                Assert.Equal(5, LinkSiteApplyLimit.GetCurDateApplyTimes("www.hall-mine.example"));

                // the daily batch limit of a free member (10): a first page of twenty is refused
                Ui.WaitUntil(() => grid.Enabled);
                pager.PageCurrent = 1;
                pager.Bind(true);
                Ui.WaitUntil(() => grid.RowCount == 20 && grid.Enabled);
                center = TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "_linkExchangeCenter");
                foreach (var item in center.SiteList)
                {
                    item.IsRow = true;
                }
                Ui.OnNextDialog<BatchApply>(dialog =>
                {
                    Ui.WaitUntil(() => TestEnv.Field<ComboBox>(dialog, "cmbSelectKw").Items.Count == 2);
                    Ui.AnswerNextDialog(DialogResult.OK);
                    TestEnv.Field<Button>(dialog, "btnAllApply").PerformClick();
                });
                TestEnv.Field<Button>(hall, "btnExportSelected").PerformClick();
                Assert.Contains("超过今日剩余申请次数", Ui.LastDialogText);
                Assert.Equal(5, LinkSiteApplyLimit.GetCurDateApplyTimes("www.hall-mine.example"));
            }
        }
    }
}
