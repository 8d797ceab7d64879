using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Utility.LinkExchange.Api;
using WinControlEx;
using Xunit;

namespace Lorvarix.Tests
{
    [Collection("service")]
    public class AccountDialogTests
    {
        public AccountDialogTests()
        {
            TestEnv.Init();
        }

        private static string Logs()
        {
            using (var client = new System.Net.WebClient { Proxy = null })
            {
                client.Encoding = System.Text.Encoding.UTF8;
                return client.DownloadString(ServiceFixture.Url + "logs");
            }
        }
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void ClickCell(DataGridView grid, string column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        [Fact]
        public void BlackSiteListPagesTheBlacklistAndRemovesASiteAfterConfirmation()
        {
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
                Ui.WaitUntil(() => grid.RowCount == 20 && pager.NMax == 25);

                pager.PageCurrent = 2;
                pager.Bind(true);
                Ui.WaitUntil(() => grid.RowCount == 5);

                string removed = (string)grid.Rows[0].Cells["colSiteUrl"].Value;
                Ui.AnswerNextDialog(DialogResult.Yes);
                ClickCell(grid, "colOperation", 0);
                Ui.WaitUntil(() => pager.NMax == 24);

                var left = LinkSiteApi.GetMyBlackSiteList(new LinkSiteRequestInfo { UserID = "black-1", PageSize = 100 });
                Assert.DoesNotContain(left.SiteList, s => s.SiteUrl == removed);
            }
        }
    
        [Fact]
        public void PostBugChecksTheTitleThenPostsTheFeedback()
        {
            LoginInfo.CurrentUser = new LoginInfo { UserID = "bug-1", UserName = "bugger", UserQQ = "123", IsLogin = true };
            using (var form = new PostBug())
            {
                form.Show();
                var submit = TestEnv.Field<Button>(form, "btnSubmit");
                Ui.AnswerNextDialog(DialogResult.OK);
                submit.PerformClick();
                Assert.Contains("请填写问题标题", Ui.LastDialogText);

                TestEnv.Field<TextBox>(form, "txtTitle").Text = "列表不刷新";
                TestEnv.Field<TextBox>(form, "txtContent").Text = "交换列表点刷新后没有变化";
                Ui.AnswerNextDialog(DialogResult.OK);
                submit.PerformClick();
                Ui.WaitUntil(() => Ui.LastDialogText.Contains("问题已经成功提交"));
            }
            Assert.Contains("列表不刷新", Logs());
        }

        [Fact]
        public void MyQQSavesTheNumberAndKeepsTheOldOneWhenTheServiceRefuses()
        {
            LoginInfo.CurrentUser = new LoginInfo { UserID = "qq-1", UserName = "qq", UserQQ = "111", IsLogin = true };
            using (var form = new MyQQ())
            {
                form.Show();
                var box = TestEnv.Field<TextBox>(form, "txtQQ");
                var ok = TestEnv.Field<Button>(form, "btnOk");

                box.Text = "123456789012345678901234";
                Ui.AnswerNextDialog(DialogResult.OK);
                ok.PerformClick();
                Ui.WaitUntil(() => ok.Enabled && Ui.LastDialogText != null && Ui.LastDialogText.Contains("QQ号码不正确"));
                Assert.Equal("111", LoginInfo.CurrentUser.UserQQ);

                box.Text = "888888";
                Ui.AnswerNextDialog(DialogResult.OK);
                ok.PerformClick();
                Ui.WaitUntil(() => LoginInfo.CurrentUser.UserQQ == "888888" && !form.Visible);
            }
        }

        [Fact]
        public void SendErrorNeedsAContactAndPostsTheReport()
        {
            LoginInfo.CurrentUser = new LoginInfo { UserID = "err-1", UserName = "crashed", IsLogin = true };
            var form = new SendError { ErrMsg = "Object reference not set", StackTrace = "at Lorvarix.Crash()" };
            form.Show();
            var send = TestEnv.Field<Button>(form, "skbtn_OK");
            Ui.AnswerNextDialog(DialogResult.OK);
            send.PerformClick();
            Assert.Contains("联系方式", Ui.LastDialogText);

            TestEnv.Field<TextBox>(form, "tboxName").Text = "qq 10001";
            send.PerformClick();
            // closed at once, so the report finishes without the restart prompt
            form.Dispose();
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
                TestEnv.Field<Button>(form, "btnCheckUpdate").PerformClick();
                Assert.Contains("最新版本", Ui.LastDialogText);
                Assert.False(TestEnv.Field<Button>(form, "btnCheckUpdate").Enabled);
            }
        }

        [Fact]
        public void ProxySetValidatesTestsAndSavesAnHttpProxy()
        {
            using (var proxy = new TinyProxy())
            using (var form = new ProxySet())
            {
                Ui.AnswerNextDialog(DialogResult.OK);
                form.Show();
                Application.DoEvents();
                TestEnv.Field<ComboBox>(form, "cmbProxyType").SelectedIndex = 1;
                var server = TestEnv.Field<TextBox>(form, "txtProxyServerAddress");
                var port = TestEnv.Field<TextBox>(form, "txtProxyPort");
                server.Text = "";
                Ui.AnswerNextDialog(DialogResult.OK);
                TestEnv.Field<Button>(form, "btnOK").PerformClick();
                Assert.Contains("proxy server address", Ui.LastDialogText);

                server.Text = "127.0.0.1";
                port.Text = proxy.Port.ToString();
                Ui.AnswerNextDialog(DialogResult.OK);
                TestEnv.Field<Button>(form, "btnTest").PerformClick();
                Assert.Contains("The proxy works", Ui.LastDialogText);

                TestEnv.Field<Button>(form, "btnOK").PerformClick();
                Ui.WaitUntil(() => !form.Visible);
            }
            string err = "";
            var saved = new Lorvarix.Data.DAL.ProxyConfigDAL().GetProxyConfigInfo(ref err);
            Assert.Equal(ProxyType.HttpProxy, saved.ProxyType);
            Assert.Equal("127.0.0.1", saved.ProxyServerAddress);
        }
    }
}
