/*
 * Tests for the link exchange list control LnkList and the API calls under it, driven against a
 * shared test service. Small helpers build request keys, post applications, count list totals and
 * fake mouse and menu input through Ui.Raise. The long test takes two users through the life of
 * their exchanges in a single control, switching tabs and reading the control's private response
 * lists so grid rows can be matched to exchanges. The other tests call the link checker and the
 * exchange API directly.
 */
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.UserControls;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using Xunit;

namespace Lorvarix.Tests
{
    /// <summary>
    /// Shares the "service" collection, so these tests do not run at the same time as other tests
    /// that use the service.
    /// </summary>
    [Collection("service")]
    public class ExchangeListTests
    {
        public ExchangeListTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// Turns a request number into the RequestType string the list calls expect; the tests pass
        /// the numbers unchanged.
        /// </summary>
        private static string Key(int index)
        {
            return R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(index);
        }

        /// <summary>
        /// Fails the test at once if the service refuses the application, with the service's error
        /// text as the assertion message.
        /// </summary>
        private static void Apply(int fromUser, string fromSite, string toSite, string keyWord)
        {
            string err = "";
            Assert.True(LinkExchangeApi.PostLinkApply(new LinkApplyExchangeRequestInfo { UserID = fromUser.ToString(), SiteUrl = fromSite, OtherSiteUrl = toSite, ApplyKeyWord = keyWord }, ref err), err);
        }

        /// <summary>
        /// Keys 6292 and 6286 are counted with GetApplyingSiteList and any other key with
        /// GetAgreeApplySiteList. It returns TotalNum, the service's total, not the number of rows
        /// on one page.
        /// </summary>
        private static int Count(string userId, int key)
        {
            var request = new LinkSiteRequestInfo { UserID = userId, RequestType = Key(key) };
            return key == 6292 || key == 6286 ? LinkExchangeApi.GetApplyingSiteList(request).TotalNum : LinkExchangeApi.GetAgreeApplySiteList(request).TotalNum;
        }

        /// <summary>
        /// Cell mouse event coordinates are relative to the cell. X is 2 for the left edge or Width
        /// - 2 for the right, so a 100-pixel cell is pressed at 2 or 98, which reaches the left or
        /// right half of a split operation cell.
        /// </summary>
        private static void MouseDown(DataGridView grid, DataGridViewColumn column, int row, bool rightHalf)
        {
            var cell = grid.GetCellDisplayRectangle(column.Index, row, false);
            Ui.Raise(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(column.Index, row, rightHalf ? cell.Width - 2 : 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        /// <summary>A left click in the middle of a cell, as the mouse gives it to the grid.</summary>
        private static void Click(DataGridView grid, DataGridViewColumn column, int row)
        {
            // Plain mouse events use grid coordinates, so the centre is the cell's offset plus
            // half its size; a cell at X 300 and 100 wide is pressed at X 350. Down and up at the
            // same point select that row.
            var cell = grid.GetCellDisplayRectangle(column.Index, row, false);
            var down = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            Ui.Raise(grid, "OnMouseDown", down);
            Ui.Raise(grid, "OnMouseUp", down);
        }

        /// <summary>Opens the row menu and clicks its item of that name.</summary>
        private static void Menu(LnkList list, string item)
        {
            // Opening is raised first so the menu's own handler can set which items are available
            // for the selected row before the item is clicked.
            var menu = TestEnv.Field<ContextMenuStrip>(list, "commonMenu");
            Ui.Raise(menu, "OnOpening", new System.ComponentModel.CancelEventArgs());
            Assert.True(menu.Items[item].Available);
            Ui.Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[item]));
        }

        [Fact]
        public void LnkListAgreesRejectsTakesDownAndChecksThePartnersLinks()
        {
            using (var pages = new TinyProxy(path => path == "/with.html" ? "<html><body><a href=\"http://www.lnk-a.example/\">甲词</a></body></html>" : "<html><body>none</body></html>"))
            {
                // These site addresses have no scheme and point at the local page server, so
                // checks of the partner's page read the HTML served above.
                string with = "127.0.0.1:" + pages.Port + "/with.html";
                string without = "127.0.0.1:" + pages.Port + "/without.html";
                TestData.SignIn("2401");
                // 2401 owns site a with two keywords. 2402 applies to it from with, without, b and
                // d, four applications, and 2401 applies from a to c, one application.
                TestData.AddSite(2401, "www.lnk-a.example", "甲站", "甲词,乙词");
                TestData.AddSite(2402, with, "有链接的页", "乙方");
                TestData.AddSite(2402, without, "无链接的页", "乙方");
                TestData.AddSite(2402, "www.lnk-b.example", "乙站", "乙方");
                TestData.AddSite(2402, "www.lnk-c.example", "丙站", "丙方");
                TestData.AddSite(2402, "www.lnk-d.example", "丁站", "丁方");
                Apply(2402, with, "www.lnk-a.example", "乙方");
                Apply(2402, without, "www.lnk-a.example", "乙方");
                Apply(2402, "www.lnk-b.example", "www.lnk-a.example", "乙方");
                Apply(2402, "www.lnk-d.example", "www.lnk-a.example", "丁方");
                Apply(2401, "www.lnk-a.example", "www.lnk-c.example", "甲词");

                // The list is not disposed on its own; disposing the host form also disposes the
                // controls added to it.
                var list = new LnkList();
                using (var form = new Form { Width = 1000, Height = 600 })
                {
                    form.Controls.Add(list);
                    form.Show();
                    var grid = TestEnv.Field<DataGridView>(list, "dataGridView");
                    var tabs = TestEnv.Field<TabControl>(list, "tabControl");
                    var operation = TestEnv.Field<DataGridViewColumn>(list, "linkColumn2");

                    // my applications, then the ones to me


                    Ui.WaitUntil(() => grid.RowCount == 1 && grid.Enabled && TestEnv.Field<Control>(list, "filterBar").Enabled);
                    // The first tab lists 2401's own single application, the one to c.
                    Assert.Equal("www.lnk-c.example", grid.Rows[0].Cells[TestEnv.Field<DataGridViewColumn>(list, "textColumn3").Index].Value);
                    // The second tab lists the four applications made to 2401.
                    tabs.SelectedTab = TestEnv.Field<TabPage>(list, "tabPage2");
                    Ui.WaitUntil(() => grid.RowCount == 4 && TestEnv.Field<Control>(list, "filterBar").Enabled);

                    // a reject the service refuses (the application was withdrawn meanwhile) is told as failed
                    string withdrawn = "";
                    // The control's own response list is read so row indices match the grid's
                    // order.
                    var shownApplications = TestEnv.Field<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkApplyingSiteReponseInfo>(list, "applyingSiteResponse2").LinkList;
                    int dRow = shownApplications.FindIndex(x => x.OtherSiteUrl == "www.lnk-d.example");
                    // The application is withdrawn through the API as 2402, so the grid still
                    // shows the row when it is rejected below.
                    Assert.True(LinkExchangeApi.LinkExchangeAction(new LinkExchangeActionRequestInfo { ExchangeID = shownApplications[dRow].ExchangeID, ActionType = -1, UserID = "2402" }, ref withdrawn), withdrawn);
                    Click(grid, TestEnv.Field<DataGridViewColumn>(list, "textColumn3"), dRow);
                    // Yes confirms the reject, and OK closes the failure message; Pending must be
                    // empty, so both queued answers were used.
                    Ui.AnswerNextDialog(DialogResult.Yes);
                    Menu(list, "returnMenuItem");
                    Ui.AnswerNextDialog(DialogResult.OK);
                    Ui.WaitUntil(() => TestEnv.Field<Control>(list, "filterBar").Enabled && Ui.Pending.Count == 0);
                    Assert.Contains("操作失败", Ui.LastDialogText);

                    // agree on the left half of the operation cell, with a chosen keyword on the right


                    var applications = TestEnv.Field<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkApplyingSiteReponseInfo>(list, "applyingSiteResponse2").LinkList;
                    // Four rows, minus d after the failed reject and minus with once agreed, leave
                    // the two rows the wait below expects.
                    int withRow = applications.FindIndex(x => x.OtherSiteUrl == with);
                    Ui.AnswerNextDialog(DialogResult.Yes);
                    MouseDown(grid, operation, withRow, false);
                    Ui.AnswerNextDialog(DialogResult.OK);
                    Ui.WaitUntil(() => grid.RowCount == 2 && TestEnv.Field<Control>(list, "filterBar").Enabled);
                    Assert.Contains("请求操作已提交网站后台", Ui.LastDialogText);

                    // Read again, because the grid reloaded after the agree and row indices may
                    // have shifted.
                    applications = TestEnv.Field<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkApplyingSiteReponseInfo>(list, "applyingSiteResponse2").LinkList;
                    // The keyword dialog opens modally during the mouse press, so its handling is
                    // registered beforehand. Index 1 picks 乙词, the second of site a's keywords, as
                    // the waiting list later confirms.
                    Ui.OnNextDialog<AgreeLinkExchange_SelectKeyWord>(dialog =>
                    {
                        var keyWords = TestEnv.Field<ComboBox>(dialog, "cbKeyWord");
                        Ui.WaitUntil(() => keyWords.Items.Count == 2);
                        keyWords.SelectedIndex = 1;
                        Ui.AnswerNextDialog(DialogResult.OK);
                        TestEnv.Field<Button>(dialog, "btnConfirm").PerformClick();
                    });
                    MouseDown(grid, operation, applications.FindIndex(x => x.OtherSiteUrl == without), true);
                    Ui.WaitUntil(() => grid.RowCount == 1 && TestEnv.Field<Control>(list, "filterBar").Enabled);
                    // Both agreed exchanges, with and without, now count under 2401's key 6298.
                    Assert.Equal(2, Count("2401", 6298));

                    // reject the last one through the row menu


                    Click(grid, TestEnv.Field<DataGridViewColumn>(list, "textColumn3"), 0);
                    // Row 0 is b, the last application left; after the reject the grid is empty
                    // and 2402 has no entries under 6292.
                    Ui.AnswerNextDialog(DialogResult.Yes);
                    Menu(list, "returnMenuItem");
                    Ui.AnswerNextDialog(DialogResult.OK);
                    Ui.WaitUntil(() => grid.RowCount == 0 && TestEnv.Field<Control>(list, "filterBar").Enabled);
                    Assert.Equal(0, Count("2402", 6292));

                    // waiting for my link: the page that has it is found, the other is not


                    // ahead of the list, a linked side that the service refuses to take stays waiting
                    var refused = new Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkAgreeApplySiteItem { ExchangeID = "no-such-exchange", SiteUrl = "www.lnk-a.example", OtherSiteUrl = with, MyKeyWord = "甲词", UpLinkStatus = 3, ApplyTime = System.DateTime.Now };
                    // The queue is guarded by LnkList's static syncRoot, so the item is added
                    // under the same lock. The test checks that its UpLinkStatus is still 3
                    // afterwards, because the service refuses an exchange it does not know.
                    lock (typeof(LnkList).GetField("syncRoot", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null))
                    {
                        TestEnv.Field<System.Collections.Generic.Queue<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkAgreeApplySiteItem>>(list, "agreeApplyQueue").Enqueue(refused);
                    }
                    tabs.SelectedTab = TestEnv.Field<TabPage>(list, "tabPage3");
                    // Opening tab 3 starts the link checks; the one whose page holds the link
                    // leaves the waiting list, so the count drops from 2 to 1. The 30-second
                    // timeout allows for fetching the pages.
                    Ui.WaitUntil(() => Count("2401", 6298) == 1, 30000);
                    Assert.Equal(3, refused.UpLinkStatus);
                    var waiting = LinkExchangeApi.GetAgreeApplySiteList(new LinkSiteRequestInfo { UserID = "2401", RequestType = Key(6298) }).LinkList;
                    Assert.Equal(without, waiting.Single().OtherSiteUrl);
                    Assert.Equal("乙词", waiting.Single().MyKeyWord);

                    // my keyword edited there: the dialog shows mine, and mine is changed
                    Ui.WaitUntil(() => grid.RowCount > 0 && TestEnv.Field<Control>(list, "filterBar").Enabled);
                    // Rows are matched through the control's agree list, as on the applications
                    // tab.
                    var shownList = TestEnv.Field<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkAgreeApplySiteResponseInfo>(list, "agreeApplyResponse").LinkList;
                    int withoutRow = shownList.FindIndex(x => x.OtherSiteUrl == without);
                    // Captures the keyword the edit dialog shows when it opens, which must be
                    // 2401's own 乙词.
                    string shown = null;
                    Ui.OnNextDialog<AgreeLinkExchange_EditKeyWord>(dialog =>
                    {
                        var text = TestEnv.Field<TextBox>(dialog, "txt_Keyword");
                        shown = text.Text;
                        text.Text = "甲词";
                        Ui.AnswerNextDialog(DialogResult.OK);
                        TestEnv.Field<Button>(dialog, "Btn_Commit").PerformClick();
                        Ui.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
                    });
                    Click(grid, TestEnv.Field<DataGridViewColumn>(list, "textColumn3"), withoutRow);
                    // This menu item opens the keyword edit dialog for the selected row.
                    Menu(list, "transformLinkMenuItem");
                    Assert.Equal("乙词", shown);
                    var edited = shownList[withoutRow];
                    // Only my keyword changes to 甲词, in the in-memory entry; the partner's 乙方
                    // stays as it was. The service's copy is checked next.
                    Assert.Equal(new[] { "甲词", "乙方" }, new[] { edited.MyKeyWord, edited.OtherKeyWord });
                    Assert.Equal("甲词", LinkExchangeApi.GetAgreeApplySiteList(new LinkSiteRequestInfo { UserID = "2401", RequestType = Key(6298) }).LinkList.Single().MyKeyWord);

                    // a finished exchange taken down with a reason


                    string err = "";
                    // The with exchange is taken from the 6304 list, and action 2 for that site
                    // moves it on, so tab 5 shows one finished exchange.
                    string id = LinkExchangeApi.GetAgreeApplySiteList(new LinkSiteRequestInfo { UserID = "2401", RequestType = Key(6304) }).LinkList.Single(x => x.OtherSiteUrl == with).ExchangeID;
                    Assert.True(LinkExchangeApi.LinkExchangeAction(new LinkExchangeActionRequestInfo { ExchangeID = id, ActionType = 2, SiteUrl = with }, ref err), err);
                    tabs.SelectedTab = TestEnv.Field<TabPage>(list, "tabPage5");
                    Ui.WaitUntil(() => grid.RowCount == 1 && TestEnv.Field<Control>(list, "filterBar").Enabled);
                    // a click on the status header sorts by it
                    var status = TestEnv.Field<DataGridViewColumn>(list, "textColumn9");
                    // Row index -1 marks a header click; the first click sorts ascending.
                    Ui.Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(status.Index, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                    Assert.Equal(SortOrder.Ascending, status.HeaderCell.SortGlyphDirection);
                    // Selecting a cell in row 0 makes the menu action apply to that exchange.
                    grid.CurrentCell = grid.Rows[0].Cells[TestEnv.Field<DataGridViewColumn>(list, "textColumn2").Index];
                    Ui.OnNextDialog<DownLinkReason>(dialog =>
                    {
                        TestEnv.Field<TextBox>(dialog, "txtReasonText").Text = "对方撤掉了链接";
                        Ui.AnswerNextDialog(DialogResult.OK);
                        TestEnv.Field<Button>(dialog, "btnActing").PerformClick();
                        Ui.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
                    });
                    // The menu is dispatched by the item's Name, so a new item with only that name
                    // triggers the take-down without opening the menu. The reason dialog handled
                    // above supplies the text.
                    Ui.Raise(TestEnv.Field<ContextMenuStrip>(list, "commonMenu"), "OnItemClicked", new ToolStripItemClickedEventArgs(new ToolStripMenuItem { Name = "confirmExcludeMenuItem" }));
                    // After the take-down 2401 has one exchange left, with status -2 and the typed
                    // reason.
                    var finished = LinkExchangeApi.GetMyExchangeList(new LinkSiteRequestInfo { UserID = "2401" }).SiteList.Single();
                    Assert.Equal(-2, finished.Status);
                    Assert.Equal("对方撤掉了链接", finished.Reason);
                }
            }
        }

        [Fact]
        public void TheLinkCheckTellsAFoundLinkFromAMissingOneAndAWrongAnchor()
        {
            using (var pages = new TinyProxy(path => "<html><body><a href=\"http://www.mine.example/x\">我的词</a></body></html>"))
            {
                string page = "http://127.0.0.1:" + pages.Port + "/p.html";
                // The same host with the same anchor succeeds, the same host with another anchor
                // is a mismatch, and a host not linked at all gives NOLINK.
                Assert.Equal(LinkSiteCheckStatusEnum.SUCCESS, SiteFriendLinkChecker.CheckLink(page, "www.mine.example", "我的词"));
                Assert.Equal(LinkSiteCheckStatusEnum.LINKANCHORMISMATCH, SiteFriendLinkChecker.CheckLink(page, "www.mine.example", "别的词"));
                Assert.Equal(LinkSiteCheckStatusEnum.NOLINK, SiteFriendLinkChecker.CheckLink(page, "www.other.example", ""));
            }
        }

        [Fact]
        public void TheApiCarriesAWholeExchangeBetweenTwoUsersAndRefusesTheErrorCases()
        {
            string err = "";
            TestData.AddSite(2701, "www.api-a.example", "甲站", "甲词");
            TestData.AddSite(2702, "www.api-b.example", "乙站", "乙词");

            // B finds A's site in the hall and applies; an own site and a blank keyword are refused
            var hall = new Lorvarix.Utility.ApiService().QueryLinkExchangeCenter(new LinkExchangeCenterRequestInfo { uid = "2702", start = 0, size = 1000 });
            Assert.Contains(hall.SiteList, x => x.Url == "www.api-a.example" && x.UserID == "2701");
            // err is reused, and each refusal overwrites it with the service's message.
            Assert.False(LinkExchangeApi.PostLinkApply(new LinkApplyExchangeRequestInfo { UserID = "2702", SiteUrl = "www.api-b.example", OtherSiteUrl = "www.api-b.example", ApplyKeyWord = "乙词" }, ref err));
            Assert.Equal("不能申请与自己的网站交换", err);
            Assert.False(LinkExchangeApi.PostLinkApply(new LinkApplyExchangeRequestInfo { UserID = "2702", SiteUrl = "www.api-b.example", OtherSiteUrl = "www.api-a.example", ApplyKeyWord = " " }, ref err));
            Assert.Equal("请选择交换关键词", err);
            Apply(2702, "www.api-b.example", "www.api-a.example", "乙词");

            // A sees it and agrees with a keyword; both then wait for the links
            var application = LinkExchangeApi.GetApplyingSiteList(new LinkSiteRequestInfo { UserID = "2701", RequestType = Key(6286) }).LinkList.Single(x => x.OtherSiteUrl == "www.api-b.example");
            // A agrees with its keyword; the exchange may land in either list, so the sums over
            // keys 6298 and 6304 only need to be positive.
            Assert.True(LinkExchangeApi.LinkExchangeAction(new LinkExchangeActionRequestInfo { ExchangeID = application.ExchangeID, UserID = "2701", ActionType = 1, KeyWord = "甲词" }, ref err), err);
            Assert.True(Count("2701", 6298) + Count("2701", 6304) > 0);
            Assert.True(Count("2702", 6298) + Count("2702", 6304) > 0);

            // each link-up moves it on until it is finished for both
            Assert.True(LinkExchangeApi.LinkExchangeAction(new LinkExchangeActionRequestInfo { ExchangeID = application.ExchangeID, ActionType = 2, SiteUrl = "www.api-a.example" }, ref err), err);
            Assert.Empty(LinkExchangeApi.GetMyExchangeList(new LinkSiteRequestInfo { UserID = "2701" }).SiteList);
            Assert.True(LinkExchangeApi.LinkExchangeAction(new LinkExchangeActionRequestInfo { ExchangeID = application.ExchangeID, ActionType = 2, SiteUrl = "www.api-b.example" }, ref err), err);
            Assert.Equal(2, LinkExchangeApi.GetMyExchangeList(new LinkSiteRequestInfo { UserID = "2701" }).SiteList.Single().Status);
            Assert.Equal(2, LinkExchangeApi.GetMyExchangeList(new LinkSiteRequestInfo { UserID = "2702" }).SiteList.Single().Status);
        }
    }
}
