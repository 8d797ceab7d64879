/*
 * Drives the program's start and its main window end to end. The first test launches the built
 * executable under mono and expects it to stop at the licence check. The second posts two link
 * applications, then signs in through the login dialog that MainForm opens. It switches content
 * tabs, waits for a notice for each application, and walks through closing to the tray and
 * exiting. The "service" collection keeps these tests from running in parallel with the other
 * classes in that collection.
 */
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
            // Runs the executable from the directory of MainForm's assembly, with stderr captured
            // for the refusal text.
            var info = new ProcessStartInfo("mono", "LorvarixLinkExchange.exe")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(new System.Uri(typeof(MainForm).Assembly.CodeBase).LocalPath)
            };
            using (Process start = Process.Start(info))
            {
                // Stderr is read to the end before WaitForExit. Waiting first could deadlock if
                // the child filled the pipe buffer.
                string error = start.StandardError.ReadToEnd();
                Assert.True(start.WaitForExit(60000));
                // The process must exit within 60 seconds, with exit code 1 and "refused" on
                // stderr.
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
            TestData.AddSite(2601, "www.mf-b.example", "乙网", "乙词");
            foreach (string site in new[] { "www.mf-a.example", "www.mf-b.example" })
            {
                Assert.True(LinkExchangeApi.PostLinkApply(new LinkApplyExchangeRequestInfo { UserID = "2601", SiteUrl = site, OtherSiteUrl = "www.partner-edu.example", ApplyKeyWord = "在线课程" }, ref err), err);
            }
            // With no current user, showing MainForm opens LoginForm, which is answered by the
            // handler queued next.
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
                // Signing in as "partner" makes user 1002 current.
                Assert.Equal("1002", LoginInfo.CurrentUser.UserID);
                var content = TestEnv.Field<Panel>(form, "pnlContent");
                Ui.WaitUntil(() => content.Controls.OfType<HallTab>().Any(c => c.Visible));
                Assert.StartsWith("partner(", TestEnv.Field<Label>(form, "lblTitle").Text);

                TestEnv.Field<RadioButton>(form, "rboTab5").Checked = true;
                Assert.True(content.Controls.OfType<MySite>().Single().Visible);
                TestEnv.Field<RadioButton>(form, "rboTab6").Checked = true;
                Assert.True(content.Controls.OfType<LinkMonitor>().Single().Visible);
                TestEnv.Field<RadioButton>(form, "rboTab3").Checked = true;
                // Several LnkList controls can sit in the panel, so the visible one is picked and
                // checked by its TabName.
                Assert.Equal(Lorvarix.LinkExchange.Common.ConstKey.FUNCTION_TAB_3, content.Controls.OfType<LnkList>().Single(c => c.Visible).TabName);
                // Ctrl+1 goes back to the hall page made first
                Ui.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.D1));
                Assert.True(content.Controls.OfType<HallTab>().Single().Visible);

                // each application to partner's site comes as a notice showing its text, is marked
                // read, and shows the mail icon again after a click hid it
                var tips = TestEnv.Field<Lorvarix.LinkExchange.Controls.MessageTips>(form, "messageTips");
                foreach (string site in new[] { "www.mf-a.example", "www.mf-b.example" })
                {
                    // Each notice may take up to 30 seconds to appear.
                    Ui.WaitUntil(() => Application.OpenForms.OfType<FrmInformation>().Any(), 30000);
                    Assert.Contains(site, TestEnv.Field<Label>(Application.OpenForms.OfType<FrmInformation>().Single(), "lblMessage").Text);
                    Assert.True(tips.Visible && tips.HasNew);
                    // Disposing the notice and hiding the tips icon lets the next pass see a new
                    // notice and the icon shown again.
                    Application.OpenForms.OfType<FrmInformation>().ToList().ForEach(f => f.Dispose());
                    tips.Visible = false;
                }
                // Once both messages are marked read, the service reports no new message for user
                // 1002.
                Ui.WaitUntil(() => LinkMsgApi.GetNewMsg("1002") == null);

                // closing asks, with "to the tray" ticked and "remember" not; kept, the next close
                // hides the window without asking; the tray menu's exit closes it
                bool toTray = false, remembered = true;
                // The handler records the prompt's starting ticks, then ticks remember and
                // confirms.
                Ui.OnNextDialog<Min_Close>(ask =>
                {
                    var remember = TestEnv.Field<CheckBox>(ask, "chkRemember");
                    toTray = ask.CheckBox1.Checked;
                    remembered = remember.Checked;
                    remember.Checked = true;
                    TestEnv.Field<Button>(ask, "btnOk").PerformClick();
                });
                form.Close();
                Assert.True(toTray);
                Assert.False(remembered);
                Assert.False(form.Visible);
                // The window is hidden to the tray, not destroyed.
                Assert.False(form.IsDisposed);
                Ui.AnswerNextDialog(DialogResult.Cancel);
                form.Show();
                form.Close();
                Assert.False(form.Visible);
                var tray = TestEnv.Field<ContextMenuStrip>(form, "notifyMenu");
                // Calls the private tray-menu handler directly with the exit item, the same
                // arguments a menu click passes. Exit disposes the form.
                typeof(MainForm).GetMethod("cmsNotify_ItemClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { tray, new ToolStripItemClickedEventArgs(TestEnv.Field<ToolStripMenuItem>(form, "mnuExit")) });
                Assert.True(form.IsDisposed);
            }
        }
    }
}
