/*
 * Runs the link monitor tab and its settings dialog against the local store, seeding monitored
 * links through LinkMonitorSite and checking results on the grid and in the store. The first test
 * serves two partner pages from a TinyProxy, one with a link to the own site and one without, then
 * rechecks, filters, deletes and adds links. It listens to the controller's OnFinished so the form
 * is closed only after the check of the added link ends. The second test saves settings, reads
 * them back through LinkMonitorController.ReadConfig and a second dialog, and flips the plan
 * task's status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.UserControls;
using Lorvarix.Utility.LinkExchange;
using Xunit;

namespace Lorvarix.Tests
{
    /// <summary>The link monitor tab and its settings dialog, on the local store.</summary>
    public class LinkMonitorTests
    {
        public LinkMonitorTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// One record for each partner page; all share the own site, both keywords and an empty
        /// group code.
        /// </summary>
        private static void AddLinks(string userId, params string[] partnerPages)
        {
            LinkMonitorSite.BatchInsertMonitorSite(partnerPages.Select(page => new LinkMonitorSiteInfo
            {
                UserID = userId, MySite = "www.mine.example", MyKeyword = "我的词", OtherSite = page, OtherKeyword = "对方词", GroupCode = ""
            }).ToList());
        }

        /// <summary>
        /// Calls the tab's non-public menu handler directly, with the menu as sender and the item
        /// found by its name, as a click on that item would.
        /// </summary>
        private static void ClickMenu(LinkMonitor tab, string item)
        {
            var menu = TestEnv.Field<ContextMenuStrip>(tab, "commonMenu");
            typeof(LinkMonitor).GetMethod("contextMenu_ItemClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(tab, new object[] { menu, new ToolStripItemClickedEventArgs(menu.Items[item]) });
        }

        [Fact]
        public void TheTabListsChecksFiltersAndDeletesTickedLinks()
        {
            // /with.html holds a link to the own site with the own keyword as its text, plus one
            // other link, two in all; every other path gets a page with no links.
            using (var pages = new TinyProxy(path => path == "/with.html" ? "<html><body><a href=\"http://www.mine.example/\">我的词</a><a href=\"http://www.other.example/\">x</a></body></html>" : "<html><body>none</body></html>"))
            {
                string with = "127.0.0.1:" + pages.Port + "/with.html";
                string without = "127.0.0.1:" + pages.Port + "/without.html";
                TestData.SignIn("monitor-2");
                AddLinks("monitor-2", with, without);
                var tab = new LinkMonitor();
                using (var form = new Form { Width = 1000, Height = 600 })
                {
                    form.Controls.Add(tab);
                    form.Show();
                    var grid = TestEnv.Field<DataGridView>(tab, "dataGridViewSite");
                    // Both links listed and the group list filled mean the first load is done.
                    Ui.WaitUntil(() => grid.RowCount == 2 && TestEnv.Field<ComboBox>(tab, "comboBoxGroup").Items.Count > 0);
                    Func<int, string, object> cell = (row, column) => grid.Rows[row].Cells[column].Value;

                    // recheck all: the page with the link is normal, the other not; both stored
                    ClickMenu(tab, "confirmExcludeMenuItem");
                    // subscribed after the tab, so this hears of a finish once the tab has handled it
                    var finished = new List<string>();
                    // The list is locked on both sides, for the add here and for the read in the
                    // final wait.
                    TestEnv.Field<LinkMonitorController>(tab, "controller").OnFinished += site => { lock (finished) finished.Add(site); };
                    Ui.WaitUntil(() => (string)cell(0, "colStatus") == LinkMonitorStatus.Normal && (string)cell(1, "colStatus") == LinkMonitorStatus.Abnormal,
                        () => cell(0, "colStatus") + " / " + cell(1, "colStatus"));
                    // The two links on /with.html.
                    Assert.Equal(2, cell(0, "colExportLink"));
                    int total = 0;
                    // The statuses are stored too, in the order the links were inserted.
                    Assert.Equal(new[] { LinkMonitorStatus.Normal, LinkMonitorStatus.Abnormal },
                        LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "monitor-2" }, ref total).Select(s => s.Status));

                    // the text filter keeps one; ticking the page and deleting removes only that one
                    TestEnv.Field<TextBox>(tab, "textBoxSiteUrl").Text = "without";
                    // skinButton1 runs the search with the text filter.
                    TestEnv.Field<Button>(tab, "skinButton1").PerformClick();
                    Ui.WaitUntil(() => grid.RowCount == 1 && ((string)cell(0, "colOtherSite")).EndsWith("without.html"));
                    // Ticks every row the filter left, which is only the page without the link;
                    // after Yes to the confirmation, skinButton4 deletes it.
                    typeof(LinkMonitor).GetMethod("HeaderCheckBox_Clicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tab, new object[] { true });
                    Ui.AnswerNextDialog(DialogResult.Yes);
                    TestEnv.Field<Button>(tab, "skinButton4").PerformClick();
                    Ui.WaitUntil(() => grid.RowCount == 0);
                    // With the filter cleared, the page with the link is still there, so the
                    // delete removed only the ticked row.
                    TestEnv.Field<TextBox>(tab, "textBoxSiteUrl").Text = "";
                    TestEnv.Field<Button>(tab, "skinButton1").PerformClick();
                    Ui.WaitUntil(() => grid.RowCount == 1 && ((string)cell(0, "colOtherSite")).EndsWith("with.html"));

                    // a link added through the dialog is checked on its own (a page that can't be had)
                    Ui.OnNextDialog<LinkMonitorSiteAdd>(dialog =>
                    {
                        TestEnv.Field<TextBox>(dialog, "textBox_MySite").Text = "www.mine.example";
                        TestEnv.Field<TextBox>(dialog, "textBox_MyKeyword").Text = "我的词";
                        TestEnv.Field<TextBox>(dialog, "textBox_Url").Text = "www.monitor-added.example";
                        TestEnv.Field<TextBox>(dialog, "textBox_Word").Text = "对方词";
                        var group = TestEnv.Field<ComboBox>(dialog, "comboBox_G");
                        Ui.WaitUntil(() => group.DataSource != null);
                        // A group name typed into the box rather than picked from the list.
                        group.Text = "新组";
                        Ui.AnswerNextDialog(DialogResult.OK);
                        TestEnv.Field<Button>(dialog, "button_Save").PerformClick();
                        Ui.WaitUntil(() => dialog.IsSuccess);
                    });
                    // skinButton2 opens the add dialog; the added host serves nothing, so its
                    // check must end Abnormal.
                    TestEnv.Field<Button>(tab, "skinButton2").PerformClick();
                    Ui.WaitUntil(() => LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = "monitor-2" }, ref total)
                        .Any(x => x.OtherSite == "www.monitor-added.example" && x.Status == LinkMonitorStatus.Abnormal), 30000);
                    // the form is ended only once the tab's checker is done with that link, as the program never ends a working tab
                    Ui.WaitUntil(() => { lock (finished) return finished.Contains("www.monitor-added.example"); }, 30000);
                }
            }
        }

        [Fact]
        public void TheSettingsAreSavedReadBackAndTheTaskIsSwitched()
        {
            TestData.SignIn("monitor-3");
            // Removing the saved settings makes the dialog start from its defaults; File.Delete
            // does nothing when the file is absent.
            System.IO.File.Delete(Lorvarix.Data.DataUtil.FileDB.SaveDirectory + "LinkMonitorConfig.json");
            AddLinks("monitor-3", "www.s1.example", "www.s2.example");
            using (var dialog = new LinkMonitorSeting())
            {
                dialog.Show();
                var all = TestEnv.Field<ListBox>(dialog, "lbAllURLs");
                Ui.WaitUntil(() => all.Items.Count == 2);
                all.SetSelected(1, true);
                TestEnv.Field<Button>(dialog, "skinButton2").PerformClick();
                Assert.Single(TestEnv.Field<ListBox>(dialog, "lbAdded").Items);
                // The timed option makes MonitorByDay false, and nupHours becomes MonitorInterval
                // 6.
                TestEnv.Field<RadioButton>(dialog, "rabTime").Checked = true;
                TestEnv.Field<NumericUpDown>(dialog, "nupHours").Value = 6;
                TestEnv.Field<NumericUpDown>(dialog, "nupMaxThreadNum").Value = 3;
                // skinButton1 saves; the wait for MaxThreadNum 3 shows the file is written before
                // the other values are read.
                TestEnv.Field<Button>(dialog, "skinButton1").PerformClick();
                Ui.WaitUntil(() => LinkMonitorController.ReadConfig().MaxThreadNum == 3);
                var config = LinkMonitorController.ReadConfig();
                Assert.False(config.MonitorByDay);
                Assert.Equal(6, config.MonitorInterval);
                Assert.Equal("monitor-3", config.UserID);

                // the enable/disable link switches the task through the RunAsTool stand-in
                var link = TestEnv.Field<LinkLabel>(dialog, "llbNext");
                // The status flips between 1 and 2, so the expected value comes from the one read
                // before the click.
                int before = MonitorLink.ExecPlanTask.GetPlanTaskStatus();
                Ui.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Assert.Equal(before == 2 ? 1 : 2, MonitorLink.ExecPlanTask.GetPlanTaskStatus());
            }
            // A new dialog must show what the first one saved: s2 as the only added link, the
            // timed option and 6 hours.
            using (var dialog = new LinkMonitorSeting())
            {
                dialog.Show();
                var added = TestEnv.Field<ListBox>(dialog, "lbAdded");
                Ui.WaitUntil(() => added.Items.Count == 1);
                Assert.EndsWith("www.s2.example", (string)added.Items[0]);
                Assert.True(TestEnv.Field<RadioButton>(dialog, "rabTime").Checked);
                Assert.Equal(6, TestEnv.Field<NumericUpDown>(dialog, "nupHours").Value);
            }
        }
    }
}
