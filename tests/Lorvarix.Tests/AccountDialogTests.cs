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
    }
}
