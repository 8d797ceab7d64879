/*
 * Rebuilds the grid's columns whenever a tab is selected, choosing a shorter or a longer fixed,
 * ordered set of prebuilt columns based on the selected tab's name, and then reloads the list
 * through LoadData(true). A keyword search triggers the same reload. GetUpdateLimited answers
 * either for the whole account (empty URL) or for one site URL by comparing values returned by
 * helper methods. Dispose calls ReleaseResources and disposes components only when managed resources are
 * being released.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.User;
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
                return tabControlDisplay.SelectedTab.Name == SiteTabName.SitePage;
            }
        }

        /// <summary>
        /// 切换选项卡时重建列表的列并刷新
        /// </summary>
        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            // With no grid there is nothing to rebuild, so the tab switch is ignored.
            if (dataGridView1 == null)
            {
                return;
            }

            filterBar1.Text = "";
            DataGridViewColumn[] columns;
            // Layout is suspended on both the page and the grid so that clearing and re-adding the
            // columns does not relayout after every change.
            e.TabPage.SuspendLayout();
            dataGridView1.SuspendLayout();
            dataGridView1.Columns.Clear();
            checkAllSites = true;
            if (IsCompactTabSelected)
            {
                btnRuleAdd.Text = "";
                colPr.HeaderText = "";
                // Fill weights are relative, so this column gets a larger weight in the ten-column
                // set than in the fourteen-column set below.
                colPr.FillWeight = 11f;
                columns = new DataGridViewColumn[] { colWeight, colPRank, colPr, colCt, colPSize, colHost, colIndexDate, colReferringSites, colHtml, colTitle };
            }
            else
            {
                btnRuleAdd.Text = "";
                colPr.HeaderText = "";
                colPr.FillWeight = 9.37f;
                columns = new DataGridViewColumn[] { colWeight, colPRank, colPr, colConvertRate, colLaChain, colRLConvertRate, colCt, colPSize, colHost, colIndexDate, colKeyCount, colReferringSites, colHtml, colTitle };
            }

            // Each column's display position is reset to its array position, so the grid shows the
            // columns in array order whatever order the previous tab left.
            for (int index = 0; index < columns.Length; index++)
            {
                columns[index].DisplayIndex = index;
            }

            dataGridView1.Columns.AddRange(columns);
            dataGridView1.ResumeLayout(false);
            // A control has only one parent, so adding pnlTitleBottom here moves it from the previous
            // page onto the selected one.
            e.TabPage.Controls.Add(pnlTitleBottom);
            e.TabPage.ResumeLayout(false);
            LoadData(true);
        }

        /// <summary>
        /// 按关键字搜索时刷新列表
        /// </summary>
        private void filterBar_KeywordSearch(object sender, KeywordSearchEventArgs e)
        {
            LoadData(true);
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
                // A negative account value always gives false. Otherwise, if today's update count
                // is 5 and the daily maximum is 3, then 5 >= 3 and the result is true.
                if (VIPLimit.MaxUpdateExchangeTimesPerDay < 0)
                {
                    result = false;
                }
                else
                {
                    result = linkSiteUpdateLimit.GetCurDateUpdateTimes() >= VIPLimit.MaxUpdateExchangeTimesPerDay;
                }
            }
            else
            {
                // With a limit of 10, a site value of 4 gives true, 12 gives false, and -1 gives
                // false even though it is under the limit.
                double value = linkSiteUpdateLimit.GetUpdateInterval(siteUrl);
                if (value <= VIPLimit.MaxUpdateExchangeTimesInterval)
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
                // Runs only on explicit disposal, before components is released.
                ReleaseResources();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
