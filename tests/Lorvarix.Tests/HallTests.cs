/*
 * Drives the two link-exchange halls and their tab through their real Windows Forms controls,
 * which it reads by field name through TestEnv.Field, against users and sites seeded with
 * TestData. Each test signs in a user, seeds sites, docks the hall in a shown form and then works
 * step by step through filters, sorting, paging and applications made through frmApplyForExchange
 * or BatchApply. Results are checked on the grid, on the hall's reply object and on
 * LinkSiteApplyLimit's count for the own site. The steps depend on each other, since applications
 * made earlier count against the daily limit tested later. The class is in xUnit's "service"
 * collection, so it never runs in parallel with other classes of that collection.
 */
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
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

        /// <summary>
        /// Docks the page into a visible 1000×600 form; the caller owns the form and disposes it,
        /// which also disposes the docked page.
        /// </summary>
        private static Form Host(Control page)
        {
            var form = new Form { Width = 1000, Height = 600 };
            page.Dock = DockStyle.Fill;
            form.Controls.Add(page);
            form.Show();
            return form;
        }

        /// <summary>
        /// The column is looked up by name, so the click hits that column wherever it sits; a
        /// mouse-down comes first, then a double-click on the same cell.
        /// </summary>
        private static void ClickCell(DataGridView grid, string column, int row)
        {
            int col = grid.Columns[column].Index;
            Ui.Raise(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            Ui.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(col, row));
        }

        [Fact]
        public void LnkHallSearchesPagesAndAppliesOnceAndInBatchUntilTheDailyLimit()
        {
            // User 2101 owns one site with two comma-separated keywords, which is why both apply
            // dialogs list two keywords; user 2102 adds 22 sites so the list spans more than one
            // page.
            TestData.SignIn("2101");
            TestData.AddSite(2101, "www.hall-mine.example", "我的站", "我的关键词,第二词");
            for (int i = 1; i <= 22; i++)
            {
                TestData.AddSite(2102, "www.hall-other" + i + ".example", "其他站" + i, "其他");
            }

            var hall = new LnkHall();
            // a click on a header before the first reply has come is ignored
            Ui.Raise(TestEnv.Field<DataGridView>(hall, "dgMain"), "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            using (Form form = Host(hall))
            {
                var grid = TestEnv.Field<DataGridView>(hall, "dgMain");
                var pager = TestEnv.Field<UcPageControl>(hall, "ucDataPage");
                // Twenty rows with a total of at least 25 shows that a page holds 20; the total is
                // above the 22 seeded here because sites seeded elsewhere, such as the partner's,
                // are listed too.
                Ui.WaitUntil(() => pager.NMax >= 25 && grid.RowCount == 20 && grid.Enabled, () => pager.NMax + " " + grid.RowCount + " " + grid.Enabled);
                // the site-type list shows the names, and its first item (every type) can be ticked
                var types = TestEnv.Field<WinCommon.CommonControl.ComboCheckBox>(hall, "ccbSiteType");
                // Item 0 is the every-type entry, so the names are compared from item 1 on, in the
                // order GetLinkSiteType gives them.
                Assert.Equal(LinkBaseInfoApi.GetLinkSiteType(true).Select(x => x.Name), types.Items.Cast<object>().Skip(1).Select(types.GetItemText));
                // Ticking types 1 and 2 and then item 0 must leave only item 0 checked, so
                // choosing every type clears the single types.
                foreach (int item in new[] { 1, 2, 0 })
                {
                    types.SelectedIndex = item;
                    Ui.Raise(types, "OnSelectionChangeCommitted", System.EventArgs.Empty);
                }
                Assert.Equal(new[] { types.Items[0] }, types.CheckedItems);
                types.ClearChecked();

                // the own site to apply from, after the blank first entry
                TestEnv.Field<ComboBox>(hall, "comboBox6").SelectedIndex = 1;
                Ui.WaitUntil(() => grid.Enabled);

                // a filter: only the partner's sites match "伙伴"
                TestEnv.Field<TextBox>(hall, "txtKeyword").Text = "伙伴";
                TestEnv.Field<Button>(hall, "btnFilter").PerformClick();
                // Only three listed sites carry the word, so the total and the rows are both 3, on
                // one page.
                Ui.WaitUntil(() => pager.NMax == 3 && grid.RowCount == 3 && grid.Enabled);
                Assert.Contains("伙伴", (string)grid.Rows[0].Cells["colText4"].Value);
                // the PR boxes narrow it to the partner's site of PR 5
                var prFrom = TestEnv.Field<NumericUpDown>(hall, "numMin");
                // A PR floor of 5 keeps one of the three; the floor is set back to 0 so it doesn't
                // narrow the later searches.
                prFrom.Value = 5;
                TestEnv.Field<Button>(hall, "btnFilter").PerformClick();
                Ui.WaitUntil(() => pager.NMax == 1 && grid.RowCount == 1 && grid.Enabled);
                prFrom.Value = 0;

                // a sort by site name: descending first, ascending on the second click
                var nameHeader = new DataGridViewCellMouseEventArgs(grid.Columns["colText4"].Index, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                // Reads the names from the hall's reply object, not from the grid; comparing the
                // list with an ordinal ordering of itself checks the order the reply came in.
                System.Func<System.Collections.Generic.List<string>> names = () => TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "_linkExchangeCenter").SiteList.Select(x => x.SiteName).ToList();
                Ui.Raise(grid, "OnColumnHeaderMouseClick", nameHeader);
                Ui.WaitUntil(() => grid.Enabled);
                Assert.Equal(names().OrderByDescending(x => x, System.StringComparer.Ordinal), names());
                Ui.Raise(grid, "OnColumnHeaderMouseClick", nameHeader);
                Ui.WaitUntil(() => grid.Enabled);
                Assert.Equal(names().OrderBy(x => x, System.StringComparer.Ordinal), names());

                // a page change
                TestEnv.Field<TextBox>(hall, "txtKeyword").Text = "";
                TestEnv.Field<Button>(hall, "btnFilter").PerformClick();
                // With the keyword cleared, the full list of at least 25 sites is back.
                Ui.WaitUntil(() => pager.NMax >= 25 && grid.Enabled);
                // total is the full count, and page 2 holds what is left after the first 20; a
                // total of 25, for example, leaves 5 rows.
                int total = pager.NMax;
                pager.PageCurrent = 2;
                pager.Bind(true);
                Ui.WaitUntil(() => grid.RowCount == total - 20 && grid.Enabled);
                // a search from page 2 starts again at page 1
                TestEnv.Field<Button>(hall, "btnFilter").PerformClick();
                Ui.WaitUntil(() => grid.RowCount == 20 && pager.PageCurrent == 1 && grid.Enabled);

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
                // Row 0 is the first site of the current page, so this is the first application of
                // the day from the own site.
                ClickCell(grid, "colLink3", 0);
                // Mono re-enables the forms a dialog disabled in its FormClosed step, which a
                // dialog closed from a toast's callback can miss after earlier dialogs.
                form.Enabled = true;
                Assert.Equal(1, LinkSiteApplyLimit.GetCurDateApplyTimes("www.hall-mine.example"));

                // a batch application to the ticked sites
                Ui.WaitUntil(() => grid.Enabled);
                // Rows 1 to 4 are ticked, leaving out row 0, which already has an application;
                // with that one the day's count becomes 1 + 4 = 5.
                for (int i = 1; i <= 4; i++)
                {
                    ClickCell(grid, "colIdCheck", i);
                }
                Ui.OnNextDialog<BatchApply>(dialog =>
                {
                    Ui.WaitUntil(() => TestEnv.Field<ComboBox>(dialog, "cmbSelectKw").Items.Count == 2);
                    TestEnv.Field<Button>(dialog, "btnAllApply").PerformClick();
                    Ui.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
                });
                // This button opens the batch dialog for the ticked rows.
                TestEnv.Field<Button>(hall, "btnExportSelected").PerformClick();
                Assert.Equal(5, LinkSiteApplyLimit.GetCurDateApplyTimes("www.hall-mine.example"));

                // the daily batch limit of a free member (10): a first page of twenty is refused
                Ui.WaitUntil(() => grid.Enabled);
                pager.PageCurrent = 1;
                pager.Bind(true);
                Ui.WaitUntil(() => grid.RowCount == 20 && grid.Enabled);
                // the header checkbox, clicked where it is drawn, ticks every row
                grid.FirstDisplayedScrollingColumnIndex = grid.Columns["colIdCheck"].Index;
                grid.Refresh();
                var header = (DataGridViewColumnHeaderCell)grid.Columns["colIdCheck"].HeaderCell;
                var box = TestEnv.Field<System.Drawing.Rectangle>(header, "boxBounds");
                header.GetType().GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(header, new object[] { new DataGridViewCellMouseEventArgs(grid.Columns["colIdCheck"].Index, -1, box.X + 2, box.Y + 2, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
                // Every site in the reply is marked ticked, not only the rows on screen.
                Assert.All(TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "_linkExchangeCenter").SiteList, x => Assert.True(x.IsRow));
                Ui.OnNextDialog<BatchApply>(dialog =>
                {
                    Ui.WaitUntil(() => TestEnv.Field<ComboBox>(dialog, "cmbSelectKw").Items.Count == 2);
                    // The OK answer is set before the batch button is pressed, for the message box
                    // that button raises.
                    Ui.AnswerNextDialog(DialogResult.OK);
                    TestEnv.Field<Button>(dialog, "btnAllApply").PerformClick();
                });
                TestEnv.Field<Button>(hall, "btnExportSelected").PerformClick();
                // Twenty ticked sites against a free member's limit of 10, with 5 already used,
                // leaves room for 5, so the batch is refused with the message about today's
                // remaining applications and the count stays at 5.
                Assert.Contains("超过今日剩余申请次数", Ui.LastDialogText);
                Assert.Equal(5, LinkSiteApplyLimit.GetCurDateApplyTimes("www.hall-mine.example"));
            }
        }
            [Fact]
        public void SubjectHallFiltersByARowsCategoryAndAppliesToAPage()
        {
            // User 2201 owns a site and a page of it with two keywords; user 2202 owns three
            // pages, one of type 2 and two of type 3, the pair the category link below must keep
            // together.
            TestData.SignIn("2201");
            TestData.AddSite(2201, "www.sub-mine.example", "我的站", "专题词");
            TestData.AddSite(2201, "www.sub-mine.example/topic", "我的专题页", "专题词,第二词");
            TestData.AddSite(2202, "www.sub-a.example/news", "新闻页", "新闻", 2);
            TestData.AddSite(2202, "www.sub-b.example/game", "游戏页", "游戏", 3);
            TestData.AddSite(2202, "www.sub-c.example/play", "玩页", "游戏", 3);

            var hall = new SubjectHall();
            // a click on a header before the first list has come is ignored
            Ui.Raise(TestEnv.Field<DataGridView>(hall, "dgvListLinks"), "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            using (Form form = Host(hall))
            {
                var grid = TestEnv.Field<DataGridView>(hall, "dgvListLinks");
                // At least the three seeded pages of user 2202 must be listed.
                Ui.WaitUntil(() => grid.RowCount >= 3 && grid.Enabled);
                var center = TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter");
                // Every listed entry is a page, a URL with a path, not a bare domain.
                Assert.All(center.SiteList, x => Assert.Contains("/", x.Url));
                // the cells are filled; the own-site list holds the user's page
                Assert.Equal(center.SiteList[0].Domain, grid.Rows[0].Cells["unreadable_3046"].Value);
                Assert.Equal(2, TestEnv.Field<ComboBox>(hall, "cmbForbiddenReport").Items.Count);
                // at the default number pair a page shows whatever its exported links (the seeded forum page has 30)
                Assert.Contains(center.SiteList, x => x.Url == "www.partner-life.example/forum" && x.ExportLinkNum > 10);

                // a header click orders the pages by that column's figure, a second click reverses them
                var baiduHeader = new DataGridViewCellMouseEventArgs(grid.Columns["unreadable_2916"].Index, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                System.Func<System.Collections.Generic.List<int>> baidu = () => TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter").SiteList.Select(x => x.Baidu).ToList();
                Ui.Raise(grid, "OnColumnHeaderMouseClick", baiduHeader);
                // Each reply replaces the stored object, so a reference different from the one
                // saved before the click shows a new list has come; center is saved again after
                // each check for the next comparison.
                Ui.WaitUntil(() => grid.Enabled && TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter") != center);
                Assert.Equal(baidu().OrderByDescending(x => x), baidu());
                center = TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter");
                Ui.Raise(grid, "OnColumnHeaderMouseClick", baiduHeader);
                Ui.WaitUntil(() => grid.Enabled && TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter") != center);
                Assert.Equal(baidu().OrderBy(x => x), baidu());
                center = TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter");

                // a category from the list keeps only that category
                var categories = TestEnv.Field<ComboBox>(hall, "cmbReject");
                // The position of the category with value 2 is looked up rather than hard-coded.
                categories.SelectedIndex = categories.Items.Cast<ComboBoxData<int>>().ToList().FindIndex(x => x.Value == 2);
                TestEnv.Field<Button>(hall, "btnSearch").PerformClick();
                Ui.WaitUntil(() => grid.Enabled && TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter") != center);
                Assert.All(TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter").SiteList, x => Assert.Equal(2, x.TypeId));
                // Index 0 lifts the category filter again, bringing back at least the three
                // partner pages.
                categories.SelectedIndex = 0;
                TestEnv.Field<Button>(hall, "btnSearch").PerformClick();
                Ui.WaitUntil(() => grid.Enabled && grid.RowCount >= 3);
                center = TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter");

                // the row menu's first item opens the blacklist
                bool blacklist = false;
                // The flag shows that the BlackSiteList dialog was opened by the first menu item.
                Ui.OnNextDialog<BlackSiteList>(dialog => blacklist = true);
                var menu = TestEnv.Field<ContextMenuStrip>(hall, "smbMenu");
                Ui.Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[0]));
                Assert.True(blacklist);

                // the category link of a game page keeps only that category
                int row = center.SiteList.FindIndex(x => x.Url == "www.sub-b.example/game");
                Ui.Raise(grid, "OnCellMouseUp", new DataGridViewCellMouseEventArgs(grid.Columns["unreadable_2744"].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                Ui.WaitUntil(() => grid.Enabled && TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter") != center);
                center = TestEnv.Field<LinkExchangeCenterResponseInfo>(hall, "linkExchangeCenter");
                // Only the game page was clicked, yet the play page stays too, since both are of
                // type 3.
                Assert.Contains(center.SiteList, x => x.Url == "www.sub-c.example/play");
                Assert.All(center.SiteList, x => Assert.Equal(3, x.TypeId));

                // the apply link opens the dialog for that page, from an own page
                Ui.OnNextDialog<frmApplyForExchange>(dialog =>
                {
                    Ui.WaitUntil(() => TestEnv.Field<ComboBox>(dialog, "cboKeyWords").Items.Count == 2 && TestEnv.Field<Button>(dialog, "btnApply").Enabled);
                    TestEnv.Field<Button>(dialog, "btnApply").PerformClick();
                    Ui.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
                });
                Ui.Raise(grid, "OnCellMouseUp", new DataGridViewCellMouseEventArgs(grid.Columns["unreadable_2254"].Index, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                Assert.Equal(1, LinkSiteApplyLimit.GetCurDateApplyTimes("www.sub-mine.example/topic"));
            }
        }
            [Fact]
        public void HallTabOpensBothHallsAndSendsAUserWithoutASiteToMySites()
        {
            // User 2301 has no sites, so the hall's own-site list holds only its blank entry,
            // which the wait for one item checks.
            TestData.SignIn("2301");
            var tab = new HallTab();
            ChangeMainFormTabEventArgs asked = null;
            // Keeps the last request the tab makes to switch the main form's tab.
            tab.ChangeMainFormTab += (s, e) => asked = e;
            using (Form form = Host(tab))
            {
                var pages = TestEnv.Field<TabControl>(tab, "combinedTabControl");
                Ui.WaitUntil(() => pages.TabPages[0].Controls.OfType<LnkHall>().Any());
                var hall = pages.TabPages[0].Controls.OfType<LnkHall>().Single();
                Ui.WaitUntil(() => TestEnv.Field<DataGridView>(hall, "dgMain").Enabled && TestEnv.Field<ComboBox>(hall, "comboBox6").Items.Count == 1);

                // Applying without an own site brings up the message that at least one joined site
                // is needed; with the answer Yes, the tab must then ask to switch to the My Sites
                // tab.
                Ui.AnswerNextDialog(DialogResult.Yes);
                TestEnv.Field<Button>(hall, "btnExportSelected").PerformClick();
                Assert.Contains("至少需要一个加入的网站", Ui.LastDialogText);
                Assert.Equal(ConstKey.FUNCTION_TAB_MYSITE, asked.TabName);

                // Selecting the second tab page must bring up the subject hall on it.
                pages.SelectedIndex = 1;
                Ui.WaitUntil(() => pages.TabPages[1].Controls.OfType<SubjectHall>().Any());
            }
        }
    }
}
