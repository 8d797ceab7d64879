/*
 * UI tests for the account dialogs, run against a shared test service. Each test creates a form
 * and shows it, then reaches its private controls through TestEnv.Field or Controls.Find, fills in
 * fields and presses buttons. It uses Ui.WaitUntil to wait for anything that finishes
 * asynchronously. Message boxes are answered ahead of time with Ui.AnswerNextDialog, and their
 * text is read back from Ui.LastDialogText. Results are checked through the service's API calls,
 * its logs page, or static state such as LoginInfo.CurrentUser, which most tests overwrite at the
 * start.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using WinControlEx;
using Xunit;

namespace Lorvarix.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, so these tests never overlap on
    /// the shared service or on the static LoginInfo.CurrentUser.
    /// </summary>
    [Collection("service")]
    public class AccountDialogTests
    {
        /// <summary>
        /// xUnit creates a fresh instance for each test, so TestEnv.Init runs before every one of
        /// them.
        /// </summary>
        public AccountDialogTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// Reads the service's log page as text, so a test can check that a form really posted what
        /// was typed.
        /// </summary>
        private static string Logs()
        {
            // A null Proxy makes WebClient connect directly, so a proxy configured on the machine
            // cannot intercept calls to the local service.
            using (var client = new System.Net.WebClient { Proxy = null })
            {
                // Decoded as UTF-8 so that the Chinese text the forms post can be found with
                // Contains.
                client.Encoding = System.Text.Encoding.UTF8;
                return client.DownloadString(ServiceFixture.Url + "logs");
            }
        }
        /// <summary>
        /// Passing true searches nested child controls as well; Single throws if no control or more
        /// than one has that name.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls the grid's protected OnCellContentClick through reflection, which raises
        /// CellContentClick for that column and row the way a real click on the cell content would.
        /// </summary>
        private static void ClickCell(DataGridView grid, string column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        [Fact]
        public void BlackSiteListPagesTheBlacklistAndRemovesASiteAfterConfirmation()
        {
            // Signs in as the same user the 25 blacklist entries are added for below.
            LoginInfo.CurrentUser = new LoginInfo { UserID = "black-1", UserName = "black", IsLogin = true };
            for (int i = 1; i <= 25; i++)
            {
                Assert.True(LinkSiteApi.Add_DelBlackSite(new LinkBlackSiteAddRequestInfo { UserID = "black-1", SiteUrl = "www.b" + i + ".example", SiteName = "b" + i, IsAdd = true }));
            }

            using (var form = new BlackSiteList())
            {
                form.Show();
                var grid = Find<DataGridView>(form, "blackSiteBsGridView");
                var pager = Find<UcPageControl>(form, "pageControl");
                // The test expects pages of 20 rows, so 25 entries give 20 rows on page 1 while
                // NMax reports the total of 25.
                Ui.WaitUntil(() => grid.RowCount == 20 && pager.NMax == 25);

                // Page 2 holds the remaining 25 - 20 = 5 rows; Bind(true) is called after setting
                // PageCurrent to reload the grid.
                pager.PageCurrent = 2;
                pager.Bind(true);
                Ui.WaitUntil(() => grid.RowCount == 5);

                string removed = (string)grid.Rows[0].Cells["colSiteUrl"].Value;
                // The answer is queued before the click because the confirmation box opens inside
                // the click handler; Yes lets the removal go ahead.
                Ui.AnswerNextDialog(DialogResult.Yes);
                ClickCell(grid, "colOperation", 0);
                Ui.WaitUntil(() => pager.NMax == 24);

                // PageSize 100 returns all 24 remaining entries in one page, so DoesNotContain
                // checks the whole list.
                var left = LinkSiteApi.GetMyBlackSiteList(new LinkSiteRequestInfo { UserID = "black-1", PageSize = 100 });
                Assert.DoesNotContain(left.SiteList, s => s.SiteUrl == removed);
            }
        }
    
        [Fact]
        public void PostBugChecksTheTitleThenPostsTheFeedback()
        {
            // Both title and content start empty, so the first submit must stop at the title
            // check.
            LoginInfo.CurrentUser = new LoginInfo { UserID = "bug-1", UserName = "bugger", UserQQ = "123", IsLogin = true };
            using (var form = new PostBug())
            {
                form.Show();
                var submit = TestEnv.Field<Button>(form, "btnSubmit");
                Ui.AnswerNextDialog(DialogResult.OK);
                submit.PerformClick();
                // The queued OK closes the title prompt; checking the text here shows the empty
                // title was refused before anything was sent.
                Assert.Contains("请填写问题标题", Ui.LastDialogText);

                TestEnv.Field<TextBox>(form, "txtTitle").Text = "列表不刷新";
                TestEnv.Field<TextBox>(form, "txtContent").Text = "交换列表点刷新后没有变化";
                Ui.AnswerNextDialog(DialogResult.OK);
                submit.PerformClick();
                // The success message comes after the post completes, so the test waits for it
                // instead of asserting at once.
                Ui.WaitUntil(() => Ui.LastDialogText.Contains("问题已经成功提交"));
            }
            // The title typed in the form must appear in the service's log, which proves the
            // feedback reached the service.
            Assert.Contains("列表不刷新", Logs());
        }

        [Fact]
        public void MyQQSavesTheNumberAndKeepsTheOldOneWhenTheServiceRefuses()
        {
            // UserQQ starts at 111 so the test can prove that a refused change leaves it as it
            // was.
            LoginInfo.CurrentUser = new LoginInfo { UserID = "qq-1", UserName = "qq", UserQQ = "111", IsLogin = true };
            using (var form = new MyQQ())
            {
                form.Show();
                var box = TestEnv.Field<TextBox>(form, "txtQQ");
                var ok = TestEnv.Field<Button>(form, "btnOk");

                // A 24-digit number, which the service refuses with the invalid-number message.
                box.Text = "123456789012345678901234";
                Ui.AnswerNextDialog(DialogResult.OK);
                ok.PerformClick();
                // Waiting for ok.Enabled as well as for the message ensures the request has
                // finished before UserQQ is checked.
                Ui.WaitUntil(() => ok.Enabled && Ui.LastDialogText != null && Ui.LastDialogText.Contains("QQ号码不正确"));
                Assert.Equal("111", LoginInfo.CurrentUser.UserQQ);

                box.Text = "888888";
                Ui.AnswerNextDialog(DialogResult.OK);
                ok.PerformClick();
                // The accepted number must reach LoginInfo.CurrentUser and the form must hide
                // itself.
                Ui.WaitUntil(() => LoginInfo.CurrentUser.UserQQ == "888888" && !form.Visible);
            }
        }

        [Fact]
        public void SendErrorNeedsAContactAndPostsTheReport()
        {
            LoginInfo.CurrentUser = new LoginInfo { UserID = "err-1", UserName = "crashed", IsLogin = true };
            // ErrMsg and StackTrace are set on the form; both later show up in the service log as
            // the report's content.
            var form = new SendError { ErrMsg = "Object reference not set", StackTrace = "at Lorvarix.Crash()" };
            form.Show();
            var send = TestEnv.Field<Button>(form, "skbtn_OK");
            Ui.AnswerNextDialog(DialogResult.OK);
            send.PerformClick();
            // With no contact entered, the first press stops at a prompt asking for contact
            // details and sends nothing.
            Assert.Contains("联系方式", Ui.LastDialogText);

            TestEnv.Field<TextBox>(form, "tboxName").Text = "qq 10001";
            // No answer is queued for this press; the report is sent and then the form is
            // disposed.
            send.PerformClick();
            // closed at once, so the report finishes without the restart prompt
            form.Dispose();
            // The log is polled because the report arrives asynchronously after the form is gone;
            // the contact text is then checked in the same log.
            Ui.WaitUntil(() => Logs().Contains("Object reference not set"));
            Assert.Contains("qq 10001", Logs());
        }

        [Fact]
        public void AboutUsChecksForAnUpdateOnTheConfiguredPage()
        {
            using (var form = new AboutUs())
            {
                form.Show();
                Ui.AnswerNextDialog(DialogResult.OK);
                // The check reads the configured update page; the message must mention the latest
                // version, and the button stays disabled afterwards.
                TestEnv.Field<Button>(form, "btnCheckUpdate").PerformClick();
                Assert.Contains("最新版本", Ui.LastDialogText);
                Assert.False(TestEnv.Field<Button>(form, "btnCheckUpdate").Enabled);
            }
        }

        [Fact]
        public void ProxySetValidatesTestsAndSavesAnHttpProxy()
        {
            // TinyProxy is a local HTTP proxy on a free port, which the form's test button can
            // reach.
            using (var proxy = new TinyProxy())
            using (var form = new ProxySet())
            {
                Ui.AnswerNextDialog(DialogResult.OK);
                form.Show();
                // Processes pending window messages so the form's load-time setup is done before
                // the fields are changed.
                Application.DoEvents();
                // Index 1 is the HTTP proxy choice, as the saved ProxyType check at the end
                // confirms.
                TestEnv.Field<ComboBox>(form, "cmbProxyType").SelectedIndex = 1;
                var server = TestEnv.Field<TextBox>(form, "txtProxyServerAddress");
                var port = TestEnv.Field<TextBox>(form, "txtProxyPort");
                // An empty address must be refused by OK with a message about the proxy server
                // address.
                server.Text = "";
                Ui.AnswerNextDialog(DialogResult.OK);
                TestEnv.Field<Button>(form, "btnOK").PerformClick();
                Assert.Contains("proxy server address", Ui.LastDialogText);

                server.Text = "127.0.0.1";
                port.Text = proxy.Port.ToString();
                Ui.AnswerNextDialog(DialogResult.OK);
                // The test button sends a request through TinyProxy on the given port and reports
                // that the proxy works.
                TestEnv.Field<Button>(form, "btnTest").PerformClick();
                Assert.Contains("The proxy works", Ui.LastDialogText);

                // This OK is accepted, saves the setting and hides the form.
                TestEnv.Field<Button>(form, "btnOK").PerformClick();
                Ui.WaitUntil(() => !form.Visible);
            }
            string err = "";
            // Reads the setting back through the data layer after the form is disposed, which
            // shows it was stored and not just kept in the form.
            var saved = new Lorvarix.Data.DAL.ProxyConfigDAL().GetProxyConfigInfo(ref err);
            Assert.Equal(ProxyType.HttpProxy, saved.ProxyType);
            Assert.Equal("127.0.0.1", saved.ProxyServerAddress);
        }

        [Fact]
        public void MemberInfoShowsTheVipExpiryAndLimitSavesTheQQAndSwitchesAccount()
        {
            // Vip_expire_date 5 is shown as today plus five days, so the expected label text is
            // built from DateTime.Now.AddDays(5) in yyyy-MM-dd form.
            LoginInfo.CurrentUser = new LoginInfo { UserID = "member-1", UserName = "member", UserQQ = "222", VipType = 2, LastVipType = 2, Vip_expire_date = 5, IsLogin = true };
            using (var form = new frmMemberInfo())
            {
                form.Show();
                var vip = TestEnv.Field<Label>(form, "lblVipType");
                Assert.Contains("VIP到期：" + System.DateTime.Now.AddDays(5).ToString("yyyy-MM-dd"), vip.Text);
                // With five days left the label is expected to be red.
                Assert.Equal(System.Drawing.Color.Red, vip.ForeColor);
                Assert.Contains("每天提交10个友链申请", TestEnv.Field<Label>(form, "Label1").Text);
                // The IP label is filled asynchronously, so the test waits for the loopback
                // address to appear.
                Ui.WaitUntil(() => TestEnv.Field<Label>(form, "lblIP").Text.Contains("127.0.0.1"));

                var qq = TestEnv.Field<CCWin.SkinControl.SkinTextBox>(form, "txtQQNumber");
                // Updateqq_click is a private handler, so it is found and called through
                // reflection with the text box as sender.
                MethodInfo save = typeof(frmMemberInfo).GetMethod("Updateqq_click", BindingFlags.NonPublic | BindingFlags.Instance);
                // A single space counts as no number and must bring up the enter-a-QQ-number
                // prompt.
                qq.SkinTxt.Text = " ";
                Ui.AnswerNextDialog(DialogResult.OK);
                save.Invoke(form, new object[] { qq, System.EventArgs.Empty });
                Assert.Contains("请输入QQ号", Ui.LastDialogText);
                qq.SkinTxt.Text = "556677";
                save.Invoke(form, new object[] { qq, System.EventArgs.Empty });
                // After the save succeeds, the input box hides and the VIP QQ label shows the new
                // number.
                Ui.WaitUntil(() => !qq.Visible && TestEnv.Field<Label>(form, "lblVipQQNumber").Text.Contains("556677"));

                TestEnv.Field<Button>(form, "btnSwitchAccount").PerformClick();
                // Switch account closes the dialog with DialogResult.Abort, which the caller can
                // tell apart from OK and Cancel.
                Assert.Equal(DialogResult.Abort, form.DialogResult);
            }
        }

        [Fact]
        public void MessageCenterListsTheMessagesAndDeletesOnlyTheTickedOne()
        {
            // User 2601 owns site a; 2602 owns sites b and c and applies from each to a, so two
            // applications exist.
            TestData.SignIn("2601");
            TestData.AddSite(2601, "www.msg-a.example", "甲", "甲");
            TestData.AddSite(2602, "www.msg-b.example", "乙", "乙");
            TestData.AddSite(2602, "www.msg-c.example", "丙", "丙");
            string err = "";
            foreach (string from in new[] { "www.msg-b.example", "www.msg-c.example" })
            {
                Assert.True(LinkExchangeApi.PostLinkApply(new LinkApplyExchangeRequestInfo { UserID = "2602", SiteUrl = from, OtherSiteUrl = "www.msg-a.example", ApplyKeyWord = "乙" }, ref err), err);
            }
            // Each application 2601 receives is acted on with ActionType -3; the test expects this
            // to leave 2602 with two messages, one per application.
            foreach (var item in LinkExchangeApi.GetApplyingSiteList(new LinkSiteRequestInfo { UserID = "2601", RequestType = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6286) }).LinkList)
            {
                Assert.True(LinkExchangeApi.LinkExchangeAction(new LinkExchangeActionRequestInfo { ExchangeID = item.ExchangeID, UserID = "2601", ActionType = -3 }, ref err), err);
            }
            TestData.SignIn("2602");
            using (var form = new frmMsgCenter())
            {
                form.Show();
                var grid = TestEnv.Field<DataGridView>(form, "dataGrid");
                // Waits for both messages to load into the grid.
                Ui.WaitUntil(() => grid.RowCount == 2);

                Ui.AnswerNextDialog(DialogResult.OK);
                // Erasing with nothing ticked only shows the select-a-message prompt.
                TestEnv.Field<Button>(form, "btnErase").PerformClick();
                Assert.Contains("请选中要删除的消息", Ui.LastDialogText);

                // Ticks the check box of the second row only, so a single message is erased and
                // one is left both in the grid and on the service.
                ClickCell(grid, "columnChk", 1);
                Ui.AnswerNextDialog(DialogResult.OK);
                TestEnv.Field<Button>(form, "btnErase").PerformClick();
                Ui.WaitUntil(() => grid.RowCount == 1);
                Assert.Single(LinkMsgApi.GetAllMsg("2602"));
            }
        }
    }
}
