/*
 * Exercises the local SQLite stores by writing through the store classes and the monitor-group and
 * monitor-site forms, then reading back through the same stores. The checks cover counting,
 * ordering, paging, filtering, updating and trimming. Some tests share the one monitor-group
 * table. Those tests first empty it with an empty BatUpdate, so they do not depend on what other
 * tests left behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvarix.Data.DAL.DemandMap;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.DemandMap;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.DBModel;
using Lorvarix.Utility.LinkExchange;
using Xunit;

namespace Lorvarix.Tests
{
    /// <summary>The local SQLite stores, on a real database file in the test folder.</summary>
    public class LocalStoreTests
    {
        public LocalStoreTests()
        {
            // xUnit builds a new instance of the class for every test, so this set-up runs before
            // each one.
            TestEnv.Init();
        }

        [Fact]
        public void TheApplyLimitCountsOnlyTodaysApplicationsOfTheSite()
        {
            TestData.SignIn("store-1");
            var today = DateTime.Now;
            Assert.True(LinkSiteApplyLimit.BatchInsertApplyInfo(new List<LinkSiteApplyLimitInfo>
            {
                new LinkSiteApplyLimitInfo { UserID = "store-1", SiteUrl = "www.s1.example", OtherSiteUrl = "www.o1.example", ApplyTime = today },
                new LinkSiteApplyLimitInfo { UserID = "store-1", SiteUrl = "www.s1.example", OtherSiteUrl = "www.o2.example", ApplyTime = today, SuperApply = true },
                new LinkSiteApplyLimitInfo { UserID = "store-1", SiteUrl = "www.s1.example", OtherSiteUrl = "www.o3.example", ApplyTime = today.AddDays(-1), SuperApply = true },
                new LinkSiteApplyLimitInfo { UserID = "store-1", SiteUrl = "www.s2.example", OtherSiteUrl = "www.o4.example", ApplyTime = today }
            }));
            // Only two of s1's three rows are dated today, so the count is 2. The row from
            // yesterday and the s2 row are both left out.
            Assert.Equal(2, LinkSiteApplyLimit.GetCurDateApplyTimes("www.s1.example"));
            // Two rows are SuperApply, but one of them is dated yesterday, so today's super count
            // is 1.
            Assert.Equal(1, LinkSiteApplyLimit.GetCurDateSuperApplyTimes());
        }

        [Fact]
        public void MonitorGroupsAreSavedInTheirOrderAndReadBack()
        {
            var dal = new LinkMonitorGroupDAL();
            // Codes g0, g1 and g2 are paired with names in the order 乙, 甲, 丙. The read-back below
            // must match that given order, not any sort of the names.
            var groups = new[] { "乙", "甲", "丙" }.Select((name, i) => new LinkMonitorGroupInfo { GroupCode = "g" + i, GroupName = name }).ToList();
            Assert.True(dal.BatUpdate(groups));
            Assert.Equal(new[] { "乙", "甲", "丙" }, dal.GetAllList().Select(g => g.GroupName));
            // Dropping g0 and reversing leaves 丙, 甲. After the second BatUpdate the stored list
            // equals exactly that, so the batch replaces the whole table, including removing g0.
            groups.RemoveAt(0);
            groups.Reverse();
            Assert.True(dal.BatUpdate(groups));
            Assert.Equal(new[] { "丙", "甲" }, dal.GetAllList().Select(g => g.GroupName));
        }

        [Fact]
        public void MonitorSitesAreInsertedPagedFilteredUpdatedAndDeleted()
        {
            // Five sites, p1 to p5, for store-2. Even i goes to group "even" (p2 and p4) and odd i
            // goes to "odd".
            Assert.True(LinkMonitorSite.BatchInsertMonitorSite(Enumerable.Range(1, 5).Select(i => new LinkMonitorSiteInfo
            {
                UserID = "store-2", GroupCode = i % 2 == 0 ? "even" : "odd", MySite = "www.mine.example", MyKeyword = "词" + i, OtherSite = "www.p" + i + ".example", OtherKeyword = "对方", UpdateTime = DateTime.Now
            }).ToList()));
            int total = 0;
            // StartIndex acts as an offset. Skipping two of the five rows returns p3 and p4, while
            // total still reports all five matches.
            var page = LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "store-2", StartIndex = 2, PageSize = 2 }, ref total);
            Assert.Equal(5, total);
            Assert.Equal(new[] { "www.p3.example", "www.p4.example" }, page.Select(s => s.OtherSite));
            // The group filter keeps only p2 and p4.
            Assert.Equal(2, LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "store-2", GroupCode = "even", PageSize = 10 }, ref total).Count);
            Assert.Single(LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "store-2", OtherSite = "p5", PageSize = 10 }, ref total));

            var site = page[0];
            site.Status = "正常";
            Assert.True(LinkMonitorSite.UpdateMonitorSite(site));
            // Reading the single row at offset 2 fetches p3 again, the row just updated.
            Assert.Equal("正常", LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "store-2", StartIndex = 2, PageSize = 1 }, ref total).Single().Status);
            // DelSite takes a comma-joined list of IDs. Removing p4 and p3 leaves three of the
            // five rows.
            Assert.True(LinkMonitorSite.DelSite("store-2", page[1].ID + "," + site.ID));
            var left = LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "store-2", PageSize = 10 }, ref total);
            Assert.Equal(3, total);
            Assert.DoesNotContain(left, s => s.ID == site.ID);
        }

        [Fact]
        public void TheGroupDialogAddsGroupsAndSavesTheirNewOrder()
        {
            // Empties the group table so the list view starts with no rows.
            new LinkMonitorGroupDAL().BatUpdate(new List<LinkMonitorGroupInfo>());
            using (var form = new Lorvarix.LinkExchange.Forms.LinkMonitorGroup())
            {
                form.Show();
                foreach (string name in new[] { "甲组", "乙组" })
                {
                    // The handler is queued before the click that opens the add dialog. It types
                    // the name and confirms.
                    Ui.OnNextDialog<Lorvarix.LinkExchange.Forms.LinkMonitorGroupAdd>(dialog =>
                    {
                        TestEnv.Field<System.Windows.Forms.TextBox>(dialog, "txtName").Text = name;
                        TestEnv.Field<System.Windows.Forms.Button>(dialog, "btnOK").PerformClick();
                    });
                    TestEnv.Field<System.Windows.Forms.Button>(form, "BotNew").PerformClick();
                }
                var list = TestEnv.Field<System.Windows.Forms.ListView>(form, "listview");
                Assert.Equal(2, list.Items.Count);
                // Selecting the second row and moving it up gives the order 乙组, 甲组.
                list.Items[1].Selected = true;
                TestEnv.Field<System.Windows.Forms.Button>(form, "BotMoveUp").PerformClick();
                // The answer is queued before Save so the message Save shows is answered.
                // LastDialogText then holds that message's text.
                Ui.AnswerNextDialog(System.Windows.Forms.DialogResult.OK);
                TestEnv.Field<System.Windows.Forms.Button>(form, "BotSave").PerformClick();
                Assert.True(form.IsSuccess);
                Assert.Contains("保存分组成功", Ui.LastDialogText);
            }
            // A fresh DAL reads the order back from the store after the form is disposed.
            Assert.Equal(new[] { "乙组", "甲组" }, new LinkMonitorGroupDAL().GetAllList().Select(g => g.GroupName));
        }

        [Fact]
        public void MonitoredLinksAreAddedOneByOneIntoOneNamedGroupAndInABatch()
        {
            // No group exists at the start, so the first add has to create 友链组.
            new LinkMonitorGroupDAL().BatUpdate(new List<LinkMonitorGroupInfo>());
            TestData.SignIn("monitor-1");
            foreach (string partner in new[] { "www.pa.example", "www.pb.example" })
            {
                using (var form = new Lorvarix.LinkExchange.Forms.LinkMonitorSiteAdd())
                {
                    form.Show();
                    TestEnv.Field<System.Windows.Forms.TextBox>(form, "textBox_MySite").Text = "www.mine.example";
                    TestEnv.Field<System.Windows.Forms.TextBox>(form, "textBox_MyKeyword").Text = "我的词";
                    TestEnv.Field<System.Windows.Forms.TextBox>(form, "textBox_Url").Text = partner;
                    TestEnv.Field<System.Windows.Forms.TextBox>(form, "textBox_Word").Text = "对方词";
                    var group = TestEnv.Field<System.Windows.Forms.ComboBox>(form, "comboBox_G");
                    // The first add types a new group name. The second waits until the combo has
                    // loaded exactly that one group and shows it, which means the group was read
                    // back from the store.
                    if (partner == "www.pa.example") group.Text = "友链组";
                    else Ui.WaitUntil(() => group.Items.Count == 1 && group.Text == "友链组");
                    Ui.AnswerNextDialog(System.Windows.Forms.DialogResult.OK);
                    TestEnv.Field<System.Windows.Forms.Button>(form, "button_Save").PerformClick();
                    Ui.WaitUntil(() => form.IsSuccess);
                }
            }
            // the second add found the group by its name instead of making another
            Assert.Equal(new[] { "友链组" }, new LinkMonitorGroupDAL().GetAllList().Select(g => g.GroupName));

            using (var form = new Lorvarix.LinkExchange.Forms.LinkMonitorSiteBatAdd())
            {
                form.Show();
                var lines = TestEnv.Field<System.Windows.Forms.TextBox>(form, "txt_anchorText");
                TestEnv.Field<System.Windows.Forms.ComboBox>(form, "comboGroup").Text = "友链组";
                // The second text line has only three fields and no partner keyword. The add is
                // refused with a message naming that line, and nothing from this batch is saved.
                lines.Text = "http://www.mine.example/,我的词,http://www.pc.example/,丙\r\nhttp://www.mine.example/,我的词,www.pd.example";
                Ui.AnswerNextDialog(System.Windows.Forms.DialogResult.OK);
                TestEnv.Field<System.Windows.Forms.Button>(form, "btnAdd").PerformClick();
                Assert.Contains("第2行", Ui.LastDialogText);
                // Both text lines are now complete. On success the form sets IsSuccess and hides
                // itself.
                lines.Text = "http://www.mine.example/,我的词,http://www.pc.example/,丙\r\nhttp://www.mine.example/,我的词,http://www.pd.example/,丁";
                Ui.AnswerNextDialog(System.Windows.Forms.DialogResult.OK);
                TestEnv.Field<System.Windows.Forms.Button>(form, "btnAdd").PerformClick();
                Ui.WaitUntil(() => form.IsSuccess && !form.Visible);
            }
            int total = 0;
            var sites = LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "monitor-1", PageSize = 10 }, ref total);
            Assert.Equal(new[] { "www.pa.example", "www.pb.example", "www.pc.example", "www.pd.example" }, sites.Select(x => x.OtherSite));
        }

        [Fact]
        public void DemandMapSettingsAreClampedOnReloadAndWordListsKeptTrimmed()
        {
            string err = "";
            // MaxWorkerThreads 0 reads back as 3 from the reloaded config. SleepTime 500 is kept
            // as given.
            Assert.True(DMapSystemConfigHelper.UpdateSystemconfig(new BaiduRelateInfo { MaxWorkerThreads = 0, SleepTime = 500 }, ref err));
            Assert.Equal(3, DMapSystemConfigHelper.Thread_ProxyConfigInfo.MaxWorkerThreads);
            Assert.Equal(500, DMapSystemConfigHelper.Thread_ProxyConfigInfo.SleepTime);
            // With no search items set, the list holds only BaiduSE.
            Assert.Equal(new List<DemandMapSearchItem> { DemandMapSearchItem.BaiduSE }, DMapSystemConfigHelper.SearchItemList);
            var words = new FilterDemandMapWords_ExCludeDAL();
            // Entries are trimmed and the whitespace-only one is dropped, so " 鞋 ", " ", "帽" reads
            // back as 鞋, 帽.
            words.Save(new List<string> { " 鞋 ", " ", "帽" });
            Assert.Equal(new List<string> { "鞋", "帽" }, words.GetFilterWordList(ref err));
            // The include list is a separate store and stays empty.
            Assert.Empty(new FilterDemandMapWords_InCludeDAL().GetFilterWordList(ref err));
        }
    }
}
