/*
 * Rebuilds the grid's columns whenever a tab is selected, choosing a shorter or a longer fixed,
 * ordered set of prebuilt columns based on the selected tab's name, and then reloads the list
 * through NKFG26PsRU(true). A keyword search triggers the same reload. GetUpdateLimited answers
 * either for the whole account (empty URL) or for one site URL by comparing values returned by
 * helper methods. Dispose calls JEpGpn1GGX and disposes ag6GghtueK only when managed resources are
 * being released.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility;
using WinCommon.FormHelper;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewColumnHeaderCell = System.Windows.Forms.DataGridViewColumnHeaderCell;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using Cursors = System.Windows.Forms.Cursors;
using DialogResult = System.Windows.Forms.DialogResult;
using Label = System.Windows.Forms.Label;
using RadioButton = System.Windows.Forms.RadioButton;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 我的链接
    /// </summary>
    public partial class MySite : UserControl, IMainFunction
    {
        /// <summary>
        /// 当前选中的选项卡是否为精简列的选项卡
        /// </summary>
        private bool IsCompactTabSelected
        {
            get
            {
                return r0MGUw11h7.SelectedTab.Name == "";
            }
        }

        /// <summary>
        /// 切换选项卡时重建列表的列并刷新
        /// </summary>
        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            // With no grid there is nothing to rebuild, so the tab switch is ignored.
            if (H4pGINf3FW == null)
            {
                return;
            }

            yuvB2trAtS.Text = "";
            DataGridViewColumn[] columns;
            // Layout is suspended on both the page and the grid so that clearing and re-adding the
            // columns does not relayout after every change.
            e.TabPage.SuspendLayout();
            H4pGINf3FW.SuspendLayout();
            H4pGINf3FW.Columns.Clear();
            id8Gj5Dngl = true;
            if (IsCompactTabSelected)
            {
                s4gGZjx17H.Text = "";
                MsFBkOaNOl.HeaderText = "";
                // Fill weights are relative, so this column gets a larger weight in the ten-column
                // set than in the fourteen-column set below.
                MsFBkOaNOl.FillWeight = 11f;
                columns = new DataGridViewColumn[] { SPgBGWXx2o, mduBBculWE, MsFBkOaNOl, RwFBQ9VWSa, XGvBu6cO3b, HypB8mrtO0, fF2BS0UXPL, KAGBfcGRfp, rvkBya7F1R, ihDBVKQGNV };
            }
            else
            {
                s4gGZjx17H.Text = "";
                MsFBkOaNOl.HeaderText = "";
                MsFBkOaNOl.FillWeight = 9.37f;
                columns = new DataGridViewColumn[] { SPgBGWXx2o, mduBBculWE, MsFBkOaNOl, wtUBNunPgY, FQ3BYrl62G, JJFBHBXg26, RwFBQ9VWSa, XGvBu6cO3b, HypB8mrtO0, fF2BS0UXPL, gItBA93GkN, KAGBfcGRfp, rvkBya7F1R, ihDBVKQGNV };
            }

            // Each column's display position is reset to its array position, so the grid shows the
            // columns in array order whatever order the previous tab left.
            for (int index = 0; index < columns.Length; index++)
            {
                columns[index].DisplayIndex = index;
            }

            H4pGINf3FW.Columns.AddRange(columns);
            H4pGINf3FW.ResumeLayout(false);
            // A control has only one parent, so adding TqcBdc8pBd here moves it from the previous
            // page onto the selected one.
            e.TabPage.Controls.Add(TqcBdc8pBd);
            e.TabPage.ResumeLayout(false);
            NKFG26PsRU(true);
        }

        /// <summary>
        /// 按关键字搜索时刷新列表
        /// </summary>
        private void filterBar_KeywordSearch(object sender, KeywordSearchEventArgs e)
        {
            NKFG26PsRU(true);
        }

        #region IMainMenu 成员

        /// <summary>
        /// 获取是否可以执行更新
        /// </summary>
        /// <param name="siteUrl">检测的站长的链接地址</param>
        /// <returns>可否操作的结果</returns>
        public bool GetUpdateLimited(string siteUrl)
        {
            bool result;
            if (string.IsNullOrEmpty(siteUrl))
            {
                // A negative account value always gives false. Otherwise, if poQwk2Pm9eSJPjsiwZ8
                // returns 5 and O1ROySP991UDlP59uo7 returns 3, then 5 >= 3 and the result is true.
                if (O1ROySP991UDlP59uo7() < 0)
                {
                    result = false;
                }
                else
                {
                    result = poQwk2Pm9eSJPjsiwZ8() >= O1ROySP991UDlP59uo7();
                }
            }
            else
            {
                // With a limit of 10, a site value of 4 gives true, 12 gives false, and -1 gives
                // false even though it is under the limit.
                double value = A3NtPpPoHST0Ef7Vf1Z(siteUrl);
                if (value <= uDQAeUPzXqHP03FFhR2())
                {
                    result = value != -1d;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on explicit disposal, before ag6GghtueK is released.
                JEpGpn1GGX();
                if (ag6GghtueK != null)
                {
                    ag6GghtueK.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
