/*
 * Hosts the link monitoring screen: a paged grid of monitor results filtered by log type and a
 * search box, plus group and task buttons. The constructor sets up the button skins and tab
 * images, and Form_Load then wires the select-all header checkbox, calls LoadGroup and
 * ReloadResults(true). ReloadResults builds a LinkMonitorRequestInfo from the page control and the
 * filters, then hands a count query and a page list refresh to AsyncMethodInvokeHelper. Paging,
 * ReloadData and the initial load all go through ReloadResults, and the header checkbox updates
 * siteList and the row colours together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using WinCommon;
using Lorvarix.Utility.Utility;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility.LinkExchange;
using System.Threading;
using Lorvarix.Data.Model.SEO.Query.PositionMonitor.Group;
using Lorvarix.Data.Model.SEO.Query.PositionMonitor;
using Lorvarix.Data.Model.LinkExchange.LinkExchangeLog;
using Lorvarix.LinkExchange.UserControls.ExportExchangeLogStatistics;
using Lorvarix.Data.Access.SEO.Query.PositionMonitor.Group;
using Lorvarix.Data.Model.SEO.Query.PositionMonitor.Search;
using Lorvarix.Data.Access.SEO.Query.PositionMonitor.Search;
using Lorvarix.Data.Model.SEO.Query.PositionMonitor.Query;
using Lorvarix.Data.Access.SEO.Query.PositionMonitor.Query;
using Lorvarix.Data.Model.LinkExchange.LinkMonitor;
using Lorvarix.Data.Access.LinkExchange.LinkMonitor;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    ///链接监控主界面
    /// </summary>
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        #region 变量声明
        /// <summary>
        /// 更换主界面Tab页事件
        /// </summary>
        public event ChangeMainFormTabHandler ChangeMainFormTab;

        /// <summary>
        /// 链接监控控制器
        /// </summary>
        LinkMonitorController linkController = new LinkMonitorController();

        /// <summary>
        /// 刷新搜索结果的线程
        /// </summary>
        Thread reloadResultsThread;

        /// <summary>
        /// 执行任务的线程
        /// </summary>
        Thread taskStartThread;

        /// <summary>
        /// 站点列表
        /// </summary>
        List<LinkMonitorSiteInfo> siteList = new List<LinkMonitorSiteInfo>();

        /// <summary>
        /// 分组信息列表
        /// </summary>
        List<LinkMonitorGroupInfo> groupList = new List<LinkMonitorGroupInfo>();

        //用户是否手动改变每页显示的记录数
        bool isManualChangePageSize;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPageMonitor;
        private System.Windows.Forms.Panel pnlSearch;
        private WinControlEx.UcPageControl ucPageControl;
        private CCWin.SkinControl.SkinButton btnAddNewGroup;
        private CCWin.SkinControl.SkinButton btnDeleteGroup;
        private System.Windows.Forms.ImageList MyImageList;
        private System.Windows.Forms.Label lblLogType;
        private System.Windows.Forms.ComboBox cmbLogType;
        private WinCommon.CommonControl.DataGridView.DataGridViewEx dgvResults;
        private CCWin.SkinControl.SkinButton btnSearch;
        private Lorvarix.LinkExchange.Controls.CommonMenu cmenuResult;
        private CCWin.SkinControl.SkinButton btnDeleteResult;
        private CCWin.SkinControl.SkinButton btnStop;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText9;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colLink;
        private CCWin.SkinControl.SkinButton btnStart;
        private System.Windows.Forms.TextBox txtLogLinkUrl;
        #endregion

        #region 构造函数
        ///<summary>
        ///构造函数
        ///</summary>
        public LinkMonitor()
        {
            InitializeComponent();

            // Every button passed here gets the shared skin, so a new button needs adding to this
            // call to match the others.
            SkinHelper.SetButtonSkin(btnAddNewGroup, btnDeleteGroup, btnDeleteResult, btnStop, btnStart);
            // AddStrip cuts the strip into images of the list's ImageSize width; the strip's width
            // must be a multiple of that width, or the call throws.
            MyImageList.Images.AddStrip(Properties.Resources.link_monitor);
            tabMain.ImageList = MyImageList;
            // Index 5 picks the sixth image cut from the link_monitor strip.
            tabPageMonitor.ImageIndex = 5;

            ImageList il = new ImageList();
            il.ColorDepth = ColorDepth.Depth32Bit;
            // The 24x24 size must be set before AddStrip, because the strip is split at this
            // width.
            il.ImageSize = new Size(24, 24);
            il.TransparentColor = Color.Transparent;
            using (il)
            {
                il.Images.AddStrip(Properties.Resources.sortdesc_arrow);
                // The three images taken from the strip, at indexes 0, 1 and 2, become the search
                // button's normal, hover and pressed backgrounds, in that order.
                btnSearch.NormlBack = il.Images[0];
                btnSearch.MouseBack = il.Images[1];
                btnSearch.DownBack = il.Images[2];
            }
        }
        #endregion

        #region 窗体加载、Global事件
        ///<summary>
        ///窗体加载
        ///</summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Lorvarix.LinkExchange.Controls.DataGridView.DataGridViewCheckBoxHeaderCell headerCell = new Lorvarix.LinkExchange.Controls.DataGridView.DataGridViewCheckBoxHeaderCell();
            // Replaces the header of the first grid column with a checkbox header, so clicking it
            // selects or clears all rows through dgwResult_CheckChanged.
            dgvResults.Columns[0].HeaderCell = headerCell;
            headerCell.OnCheckBoxClicked += new Lorvarix.LinkExchange.Controls.DataGridView.CheckBoxClickedHandler(dgwResult_CheckChanged);

            // Groups are loaded before the first search, and the page size list is set before
            // ReloadResults reads ucPageControl.PageSize.
            LoadGroup();
            ucPageControl.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);
            // Passing true sends the first load to page 1.
            ReloadResults(true);
        }

        ///<summary>
        /// 全选/反选
        ///</summary>
        private void dgwResult_CheckChanged(bool isChecked)
        {
            // Marks every entry in siteList, not just the rows on the visible page, with the
            // header's new state.
            foreach (LinkMonitorSiteInfo site in siteList)
            {
                site.IsChecked = isChecked;
            }

            // Only the row background changes here; the grid's checkbox cells are not set in this
            // loop.
            for (int i = 0; i < dgvResults.Rows.Count; i++)
            {
                if (isChecked)
                {
                    dgvResults.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                }
                else
                {
                    dgvResults.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// 点击分页菜单后的回调函数
        /// </summary>
        private void LinkMonitor_PageIndexChanged(WinControlEx.EventPagingArg e)
        {
            // Keeps the page number the page control now holds, so the request uses the newly
            // chosen page.
            ReloadResults(false);
        }
        #endregion

        #region 加载分组组、任务组列表
        ///<summary>
        ///加载分组组、任务组列表
        ///</summary>
        private void LoadGroup()
        {
            string errMsg = string.Empty;
            WinCommon.FormHelper.AsyncMethodInvokeHelper asyncHelper = null;
            // Both delegates passed to the helper are empty, so starting it loads no groups.
            asyncHelper = new WinCommon.FormHelper.AsyncMethodInvokeHelper(
                delegate()
                {
                }
                , delegate()
                {
                }
                , this
                );
            asyncHelper.Start();
        }
        #endregion

        ///<summary>
        ///搜索结果刷新
        ///</summary>
        public void ReloadData()
        {
            // Refreshes without resetting, so the user stays on the current page.
            ReloadResults(false);
        }

        ///<summary>
        ///搜索结果刷新
        ///</summary>
        ///<param name="isResetPage"> 是否回到第一页</param>
        private void ReloadResults(bool isResetPage)
        {
            if (isResetPage)
            {
                // Page numbers start at 1, which the start index below relies on.
                ucPageControl.CurPageNum = 1;
            }
            // Converts the 1-based page number into a 0-based row offset, for example page 3 with
            // 20 rows per page gives (3 - 1) * 20 = 40.
            int startIndex = (ucPageControl.CurPageNum - 1) * ucPageControl.PageSize;
            // Puts the grid into its loading state while the query is prepared and started.
            dgvResults.IsLoading = true;

            LinkMonitorRequestInfo requestInfo = new LinkMonitorRequestInfo();
            requestInfo.TsStartIndex = startIndex;
            requestInfo.TsPageSize = ucPageControl.PageSize;
            // Date drops the time of day, so the request covers today's local date from midnight.
            requestInfo.MonitorDate = DateTime.Now.Date;
            // Index 0 and no selection (-1) both leave LogType empty, so only a later entry in the
            // list filters by type.
            if (cmbLogType.SelectedIndex > 0)
            {
                requestInfo.LogType = cmbLogType.SelectedItem.ToString();
            }
            else
            {
                requestInfo.LogType = string.Empty;
            }
            // The chained assignment copies the same trimmed search text into the link name, site
            // name, site URL and link URL fields; an empty box sets all four to an empty string.
            requestInfo.LogLinkName = requestInfo.LogSiteName = requestInfo.LogSiteUrl = requestInfo.LogLinkUrl = txtLogLinkUrl.Text.Trim();

            int totalNum = 0;
            int currentPageNum = 0;

            //启动搜索
            WinCommon.FormHelper.AsyncMethodInvokeHelper asyncHelper = null;
            asyncHelper = new WinCommon.FormHelper.AsyncMethodInvokeHelper(
                delegate()
                {
                    #region 获取搜索结果
                    // The first delegate only asks the controller for the total number of matching
                    // records and stores it in totalNum.
                    totalNum = linkController.GetLinkMonitorTotalNum(requestInfo);
                    #endregion
                }
                , delegate()
                {
                    // The second delegate refreshes the page control's page list.
                    ucPageControl.FilterPageList();
                }
                , this
                );
            asyncHelper.Start();
        }

        ///<summary>
        ///切换Tab
        ///</summary>
        public void SetSubTab(FunctionEnum tabName)
        {

        }
    }
}
