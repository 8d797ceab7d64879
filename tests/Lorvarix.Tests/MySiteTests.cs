/*
 * Tests the MySite control and its dialogs, the daily update limit, and the SEO crawler against
 * the test service. Helpers click a grid cell's left or right half, poll until an exported
 * workbook can be read, and fill and submit MySiteAdd once its lists have loaded. The main test
 * hosts MySite in a plain form. It takes a local TinyProxy site and a site added through the
 * dialog through add, edit, verification, filtered export and delete. The handler or answer for
 * each dialog is queued before the action that opens it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.UserControls;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using MiniExcelLibs;
using Xunit;

namespace Lorvarix.Tests
{
    [Collection("service")]
    public class MySiteTests
    {
        public MySiteTests()
        {
            TestEnv.Init();
        }

        private static void Click(DataGridView grid, DataGridViewColumn column, int row, bool rightHalf)
        {
            // The cell's display rectangle gives its width, so the click can land 2 pixels from
            // either edge.
            var cell = grid.GetCellDisplayRectangle(column.Index, row, false);
            // OnCellMouseClick is raised directly with an X offset inside the cell. The main test
            // uses the left half to edit and the right half to delete.
            Ui.Raise(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(column.Index, row, rightHalf ? cell.Width - 2 : 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        private static bool Readable(string file)
        {
            try
            {
                // Query throws while the exporter is still writing. Those exceptions count as not
                // ready, so the caller keeps polling.
                return File.Exists(file) && MiniExcel.Query(file).Any();
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException)
            {
                return false;
            }
        }

        private static void FillAndSubmit(MySiteAdd dialog, string url, string name, int siteType = -1)
        {
            // the type lists arrive from worker threads first, filled from the service
            var types = TestEnv.Field<ComboBox>(dialog, "comboBox2");
            // Both combos are filled from worker threads, so the test waits until each has items.
            Ui.WaitUntil(() => TestEnv.Field<ComboBox>(dialog, "comboBox1").Items.Count > 0 && types.Items.Count > 0);
            // A siteType of -1 leaves the loaded type unchanged.
            if (siteType >= 0) types.SelectedValue = siteType;
            // A null url keeps the address already in the dialog, as when editing.
            if (url != null) TestEnv.Field<TextBox>(dialog, "txtSiteUrl").Text = url;
            TestEnv.Field<TextBox>(dialog, "textBox1").Text = name;
            TestEnv.Field<TextBox>(dialog, "textBox2").Text = "资讯";
            // Submit is enabled by hand, because PerformClick does nothing on a disabled button.
            TestEnv.Field<Control>(dialog, "btnSubmit").Enabled = true;
            ((Button)TestEnv.Field<Control>(dialog, "btnSubmit")).PerformClick();
            // A dialog that is either disposed or hidden counts as finished.
            Ui.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
        }

        [Fact]
        public void MySiteListsAddsEditsVerifiesExportsAndDeletesOwnSites()
        {
            // The page is built from home_code on each request, so the code assigned below is
            // served even though the proxy starts first.
            using (var home = new TinyProxy(path => "<html><head>" + home_code + "</head><body>home</body></html>"))
            {
                string own = "127.0.0.1:" + home.Port;
                TestData.SignIn("2501");
                TestData.AddSite(2501, own, "首页站", "首页");
                // Fetches the verification code for the local site. Any error text goes into
                // home_err.
                home_code = LinkSiteApi.SiteAuthCode(new MySiteRequestInfo { UserID = "2501", SiteUrl = own }, ref home_err);

                var mySite = new MySite();
                using (var form = new Form { Width = 1000, Height = 600 })
                {
                    form.Controls.Add(mySite);
                    form.Show();
                    var grid = TestEnv.Field<DataGridView>(mySite, "dataGridView1");
                    var operation = TestEnv.Field<DataGridViewColumn>(mySite, "colTitle");
                    // A row's site name is read from the colWeight column.
                    System.Func<int, string> name = row => (string)grid.Rows[row].Cells[TestEnv.Field<DataGridViewColumn>(mySite, "colWeight").Index].Value;
                    // At first the local site is the only row.
                    Ui.WaitUntil(() => grid.RowCount == 1);
                    Assert.Equal("首页站", name(0));

                    // add a site through the dialog
                    Ui.OnNextDialog<MySiteAdd>(dialog => FillAndSubmit(dialog, "www.ms-b.example", "乙站", 4));
                    TestEnv.Field<Button>(mySite, "btnRuleAdd").PerformClick();
                    Ui.WaitUntil(() => grid.RowCount == 2);
                    // The service holds the chosen type 4 as the string "4".
                    Assert.Equal("4", LinkSiteApi.MySite(new MySiteRequestInfo { UserID = "2501", SiteUrl = "www.ms-b.example" }).SiteType);
                    form.Enabled = true;

                    // edit it: the left half of the operation cell
                    int b = Enumerable.Range(0, 2).Single(i => name(i) == "乙站");
                    Ui.OnNextDialog<MySiteAdd>(dialog =>
                    {
                        Ui.WaitUntil(() => TestEnv.Field<TextBox>(dialog, "textBox1").Text == "乙站");
                        // Waits for the dialog to load the current name before replacing it.
                        FillAndSubmit(dialog, null, "乙站新名");
                    });
                    Click(grid, operation, b, false);
                    Ui.WaitUntil(() => grid.RowCount == 2 && Enumerable.Range(0, 2).Any(i => name(i) == "乙站新名"));
                    form.Enabled = true;

                    // verify the own site: its home page carries the code
                    int a = Enumerable.Range(0, 2).Single(i => name(i) == "首页站");
                    Ui.OnNextDialog<MySiteAuth>(dialog => ((Button)TestEnv.Field<Control>(dialog, "btnVerify")).PerformClick());
                    // A content click on colPRank opens MySiteAuth. Success shows up as AuthStatus
                    // in the control's private mySiteList.
                    Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(TestEnv.Field<DataGridViewColumn>(mySite, "colPRank").Index, a));
                    Ui.WaitUntil(() => TestEnv.Field<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkMySiteListResponseInfo>(mySite, "mySiteList").SiteList.Any(s => s.SiteUrl == own && s.AuthStatus));
                    form.Enabled = true;

                    // export the list, filtered by a keyword, to a file
                    TestEnv.Field<Lorvarix.LinkExchange.Controls.FilterBar>(mySite, "filterBar1").Keyword = "乙站";
                    // A new temp file per run means an older export can never satisfy the checks.
                    string file = Path.Combine(Path.GetTempPath(), "mysite-" + System.Guid.NewGuid().ToString("N") + ".xlsx");
                    Ui.OnNextDialog<LinkDataExport>(dialog =>
                    {
                        // Writes the target path into the private exportFilePath field.
                        typeof(LinkDataExport).GetField("exportFilePath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dialog, file);
                        Ui.AnswerNextDialog(DialogResult.OK);
                        ((Button)TestEnv.Field<Control>(dialog, "btnExportData")).PerformClick();
                        Ui.WaitUntil(() => Readable(file), 30000);
                        dialog.Close();
                    });
                    // The handler receives a menu item carrying only the name
                    // exportMonitorToTextMenuItem.
                    Ui.Raise(TestEnv.Field<ContextMenuStrip>(mySite, "commonMenu1"), "OnItemClicked", new ToolStripItemClickedEventArgs(new ToolStripMenuItem { Name = "exportMonitorToTextMenuItem" }));
                    // Each row's cells are joined with "|" so a name can be searched across all
                    // columns. The keyword filter kept the renamed site and left out the local
                    // one.
                    var rows = MiniExcel.Query(file).Cast<IDictionary<string, object>>().Select(r => string.Join("|", r.Values)).ToList();
                    Assert.Contains(rows, r => r.Contains("乙站新名"));
                    Assert.DoesNotContain(rows, r => r.Contains("首页站"));
                    // Clearing the filter brings both rows back into the grid before the delete.
                    TestEnv.Field<Lorvarix.LinkExchange.Controls.FilterBar>(mySite, "filterBar1").Keyword = "";
                    form.Enabled = true;

                    // delete the other site: the right half
                    b = Enumerable.Range(0, 2).Single(i => name(i) == "乙站新名");
                    // Yes is queued for the delete confirmation.
                    Ui.AnswerNextDialog(DialogResult.Yes);
                    Click(grid, operation, b, true);
                    Ui.WaitUntil(() => grid.RowCount == 1);
                    Assert.Equal("首页站", name(0));
                }
            }
        }

        /// <summary>
        /// These are static so the proxy's lambda, built before SiteAuthCode runs, reads the code
        /// assigned later.
        /// </summary>
        private static string home_code = "", home_err = "";

        [Fact]
        public void TheDailyUpdateLimitStopsASecondUpdateOfAFreeUser()
        {
            // Signed in with 0, a free user. The first update of the day is allowed and the second
            // is limited.
            TestData.SignIn("2502", 0);
            var mySite = new MySite();
            Assert.False(mySite.GetUpdateLimited(""));
            linkSiteUpdateLimit.InsertInfo("");
            Assert.True(mySite.GetUpdateLimited(""));
            // a record left from an earlier day is replaced, so the first update of today counts
            TestData.SignIn("2504", 0);
            // Seeds a row for 2504 dated yesterday with an empty site.
            WinCommon.SQLiteDataAccess.DBHelper.ExecuteNonQuery("LinkExchange", "insert into LinkSiteUpdateLimit(UserID,LastUpdateTime,SiteUrl,UpdateTimes) values(@UserID,@Day,'',0)",
                new WinCommon.SQLiteDataAccess.Parameters().Add("@UserID", "2504").Add("@Day", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")));
            Assert.False(mySite.GetUpdateLimited(""));
            linkSiteUpdateLimit.InsertInfo("");
            Assert.True(mySite.GetUpdateLimited(""));
            // one site updated today waits out the free user's 24 hours; updated two days ago, it does not
            linkSiteUpdateLimit.InsertInfo("www.upd.example");
            Assert.True(mySite.GetUpdateLimited("www.upd.example"));
            // Moving every 2504 row two days back lifts the limit on that site.
            WinCommon.SQLiteDataAccess.DBHelper.ExecuteNonQuery("LinkExchange", "update LinkSiteUpdateLimit set LastUpdateTime=@Day where UserID=@UserID",
                new WinCommon.SQLiteDataAccess.Parameters().Add("@UserID", "2504").Add("@Day", DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd")));
            Assert.False(mySite.GetUpdateLimited("www.upd.example"));
            // A user signed in with 4 is not limited.
            TestData.SignIn("2503", 4);
            Assert.False(mySite.GetUpdateLimited(""));
        }

        [Fact]
        public void TheSeoCrawlerReadsTheIndexCountsFromTheEnginesResultPages()
        {
            var controller = new LinkSiteSeoController();
            var results = new List<LinkSiteSeoResponseInfo>();
            var done = new ManualResetEvent(false);
            // Results arrive on crawler threads, so the list is locked.
            controller.OnCrawledResult += r => { lock (results) results.Add(r); };
            int completed = 0;
            // Completions are counted with Interlocked, and the event is set once both jobs have
            // finished.
            controller.OnCompleted += url => { if (Interlocked.Increment(ref completed) == 2) done.Set(); };
            // BeginSearch runs on a background thread so it cannot keep the test process alive.
            new Thread(controller.BeginSearch) { IsBackground = true }.Start();
            // a site by its host, a site page by its own address
            controller.AddNewJob(new[] { "www.partner-edu.example", "www.partner-tech.example/topics" }, false);
            // Both jobs must finish within 20 seconds.
            Assert.True(done.WaitOne(20000));
            controller.Stop();
            // Each pair of URL and data type must have exactly one result.
            Func<string, SeoDataType, string> result = (url, type) => results.Single(r => r.Url == url && r.RequestType == type).Result;
            // The site's host yields 8800 for Baidu and 0 for Google, and the site page yields 90
            // for Baidu.
            Assert.Equal("8800", result("www.partner-edu.example", SeoDataType.BAIDU_SHOULU));
            Assert.Equal("0", result("www.partner-edu.example", SeoDataType.GOOGLE_SHOULU));
            Assert.Equal("90", result("www.partner-tech.example/topics", SeoDataType.BAIDU_SHOULU));
        }
    }
}
