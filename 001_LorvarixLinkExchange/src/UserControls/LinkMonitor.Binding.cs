/*
 * Loads the link monitor's group filter and sizes its paged site grid. FillMonitorGroupList reads
 * all groups through the DAL, puts an "全部" entry with an empty code at the front, binds the combo
 * box and sets isLoadOccurs. BindMonitorSiteList reads the current page from monitorSiteList and
 * sets the grid's row count. It also passes the total to the pager and then ends the grid's
 * loading state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.LinkExchange;
using WinCommon;
using WinCommon.CommonControl.DataGridView;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LinkMonitor : System.Windows.Forms.UserControl, IMainFunction
    {
        /// <summary>
        /// 站点列表的列名
        /// </summary>
        public class SiteListColumnName
        {
            public const string colID = "colID";
            public const string colBR = "colBR";
            public const string colMySite = "colMySite";
            public const string colOtherSite = "colOtherSite";
            public const string colMyKeyword = "colMyKeyword";
            public const string colOtherKeyword = "colOtherKeyword";
            public const string colExportLink = "colExportLink";
            public const string colStatus = "colStatus";
            public const string colGroupName = "colGroupName";
            public const string colOperation = "colOperation";
            public const string colUpdateTime = "colUpdateTime";
        }
        /// <summary>
        /// 更新屏幕上一行数据
        /// </summary>
        /// <param name="siteInfo"></param>
        private delegate void UpdateRowSiteList(LinkMonitorSiteInfo siteInfo);
        /// <summary>
        /// 更新采集信息
        /// </summary>
        /// <param name="statusInfo"></param>
        private delegate void BeginRequestPageHandle(string statusInfo);
        /// <summary>
        /// 填充监控网站分组
        /// </summary>
        private void FillMonitorGroupList()
        {
            // An empty errMsg means the load succeeded. A caught exception's message is kept so it
            // can be shown after the try block.
            string errMsg = string.Empty;
            try
            {
                LinkMonitorGroupDAL dal = new LinkMonitorGroupDAL();
                siteGroupNameList = dal.GetAllList();
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            // The error is shown and the method stops. A list loaded before the failure stays
            // bound when the call fails.
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageExUtil.ShowError(errMsg);
                return;
            }
            // When the list is null, the combo box keeps its old items and isLoadOccurs is not
            // set.
            if (siteGroupNameList == null)
            {
                return;
            }
            // DataSource is cleared before Items.Clear because WinForms throws if Items is changed
            // while a ComboBox is bound.
            if (comboBoxGroup.Items.Count > 0)
            {
                comboBoxGroup.DataSource = null;
                comboBoxGroup.Items.Clear();
            }
            // The DAL's list is changed in place. For example, three groups become four items, and
            // the first item has the empty GroupCode "" that stands for all groups.
            siteGroupNameList.Insert(0, new LinkMonitorGroupInfo { GroupCode = "", GroupName = "全部", GroupDescription = "" });
            BindControlHelper.BindComboxBox<LinkMonitorGroupInfo>(this.comboBoxGroup, siteGroupNameList, "GroupCode", "GroupName");
            // This flag is set only after a bind succeeds.
            isLoadOccurs = true;
        }
        /// <summary>
        /// 填充监控网站列表
        /// </summary>
        /// <param name="requestInfo"></param>
        private void BindMonitorSiteList(int totalNum)
        {
            int curPageNum = 0;
            // totalNum is the total count across all pages that DataBind read with the list. The
            // list holds only the current page.

            if (this.monitorSiteList == null)
            {
                // A null list sets the total to 0 and the page count to 0, so the pager shows
                // nothing.
                totalNum = 0;
            }
            else
            {
                curPageNum = this.monitorSiteList.Count;
            }
            // A negative total leaves the row count and the pager unchanged.
            if (totalNum >= 0)
            {
                // For example, 20 items on a page and a total of 135 give 20 grid rows, while the
                // pager's NMax is 135.
                this.dataGridViewSite.RowCount = curPageNum;
                this.pageControl.NMax = totalNum;
                this.pageControl.Bind(false);
                this.pageControl.Invalidate();
            }
            // These two lines run on every path, including a negative total.
            this.dataGridViewSite.ClearSelection();
            this.dataGridViewSite.Loading = false;
        }
    }
}
