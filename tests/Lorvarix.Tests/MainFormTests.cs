using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.UserControls;
using Lorvarix.SEO.UserForm.Common;
using Lorvarix.Utility.LinkExchange.Api;
using Xunit;

namespace Lorvarix.Tests
{
    /// <summary>The start and the main window.</summary>
    [Collection("service")]
    public class MainFormTests
    {
        public MainFormTests()
        {
            TestEnv.Init();
        }

        [Fact]
        public void TheStartEndsAtTheLicenceCheck()
        {
            var info = new ProcessStartInfo("mono", "LorvarixLinkExchange.exe")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(new System.Uri(typeof(MainForm).Assembly.CodeBase).LocalPath)
            };
            using (Process start = Process.Start(info))
            {
                string error = start.StandardError.ReadToEnd();
                Assert.True(start.WaitForExit(60000));
                Assert.Equal(1, start.ExitCode);
                Assert.Contains("refused", error);
            }
        }

        [Fact]
        public void TheWindowSignsInSwitchesTabsShowsANoticeAndGoesToTheTray()
        {
            File.Delete(Lorvarix.Data.DataUtil.FileDB.SaveDirectory + "config.txt");
            string err = "";
            TestData.AddSite(2601, "www.mf-a.example", "甲网", "甲词");
            Assert.True(LinkExchangeApi.PostLinkApply(new LinkApplyExchangeRequestInfo { UserID = "2601", SiteUrl = "www.mf-a.example", OtherSiteUrl = "www.partner-edu.example", ApplyKeyWord = "在线课程" }, ref err), err);
            LoginInfo.CurrentUser = null;
            Ui.OnNextDialog<LoginForm>(login =>
            {
                TestEnv.Field<TextBox>(login, "textBoxUserName").Text = "partner";
                TestEnv.Field<TextBox>(login, "textBoxPassword").Text = "pw";
                TestEnv.Field<Button>(login, "buttonLogin").PerformClick();
                Ui.WaitUntil(() => login.IsLoginSuccess);
            });
            using (var form = new MainForm())
            {
                form.Show();
                Assert.Equal("1002", LoginInfo.CurrentUser.UserID);
                var content = TestEnv.Field<Panel>(form, "pnlContent");
                Ui.WaitUntil(() => content.Controls.OfType<HallTab>().Any(c => c.Visible));
                Assert.StartsWith("partner(", TestEnv.Field<Label>(form, "lblTitle").Text);

                TestEnv.Field<RadioButton>(form, "rboTab5").Checked = true;
                Assert.True(content.Controls.OfType<MySite>().Single().Visible);
                TestEnv.Field<RadioButton>(form, "rboTab6").Checked = true;
                Assert.True(content.Controls.OfType<LinkMonitor>().Single().Visible);
                TestEnv.Field<RadioButton>(form, "rboTab3").Checked = true;
                Assert.Equal(Lorvarix.LinkExchange.Common.ConstKey.FUNCTION_TAB_3, content.Controls.OfType<LnkList>().Single(c => c.Visible).TabName);
                // Ctrl+1 goes back to the hall page made first
                Ui.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.D1));
                Assert.True(content.Controls.OfType<HallTab>().Single().Visible);

                // the application to partner's site comes as a notice and is marked read
                Ui.WaitUntil(() => Application.OpenForms.OfType<FrmInformation>().Any());
                Assert.True(TestEnv.Field<Lorvarix.LinkExchange.Controls.MessageTips>(form, "messageTips").HasNew);
                Ui.WaitUntil(() => LinkMsgApi.GetNewMsg("1002") == null);
                Application.OpenForms.OfType<FrmInformation>().ToList().ForEach(f => f.Dispose());

                // closing asks; "to the tray" hides the window, the tray menu's exit closes it
                Ui.OnNextDialog<Min_Close>(ask => TestEnv.Field<Button>(ask, "btnOk").PerformClick());
                form.Close();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
                var tray = TestEnv.Field<ContextMenuStrip>(form, "notifyMenu");
                typeof(MainForm).GetMethod("cmsNotify_ItemClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { tray, new ToolStripItemClickedEventArgs(TestEnv.Field<ToolStripMenuItem>(form, "mnuExit")) });
                Assert.True(form.IsDisposed);
            }
        }
    }
}
