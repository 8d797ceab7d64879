/*
 * Shows the user's monitored partner sites in a paged grid filtered by group and address text. On
 * load it puts a checkbox header cell on the first column, refreshes the friend-link list in the
 * background and binds page one. DataBind builds a request from the pager, the group combo and the
 * filter box, fetches through AsyncMethodInvokeHelper, then in its second delegate sets the grid's
 * row count and enables the selection buttons. Paging and ReloadData rebind at the current page,
 * while the initial load resets to page one.
 */
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Controls.DataGridView;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.SEO.CustomControl.DataGridView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;
using WinCommon.Util;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 监控工具主界面
    /// </summary>
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        /// <summary>
        /// 改变Main Form Tab 事件
        /// </summary>
        public event ChangeMainFormTabHandler ChangeMainFormTab;

        /// <summary>
        /// Serves the site-list requests built in DataBind.
        /// </summary>
        LinkMonitorController controller = new LinkMonitorController();
        Thread downLoadThread;
        Thread getFriendLinksThread;
        /// <summary>
        /// Walked by the header checkbox to set IsCheck on every site it holds.
        /// </summary>
        List<LinkMonitorSiteInfo> monitorSiteList = new List<LinkMonitorSiteInfo>();
        List<LinkMonitorGroupInfo> siteGroupNameList = new List<Lorvarix.Data.Model.LinkExchange.LinkMonitorGroupInfo>();

        bool isLoadOccurs = false;

        private IContainer components;
        private TabControl tabControlMain;
        private TabPage tabPageMonitor;
        private Panel panelTop;
        private UcPageControl pageControl;
        private SkinButton skinButton1;
        private SkinButton skinButton2;
        private ImageList imageListTab;
        private Label labelGroup;
        private ComboBox comboBoxGroup;
        private DataGridViewEx dataGridViewSite;
        private SkinButton btnMenu;
        private CommonMenu commonMenu;
        private SkinButton skinButton3;
        private SkinButton skinButton4;
        private DataGridViewCheckBoxColumn columnSelect;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewTextBoxColumn column9;
        private CustomDataGridViewLinkColumn columnLink;
        private SkinButton skinButton5;
        private TextBox textBoxSiteUrl;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LinkMonitor()
        {
            InitializeComponent();
            SkinHelper.SetButtonSkin(new SkinButton[] { skinButton1, skinButton2, skinButton3, skinButton4, skinButton5 });
            imageListTab.Images.AddStrip(SkinResource.LinkExchange.linktab);
            tabControlMain.ImageList = imageListTab;
            // Index 5 refers to the sixth image cut from the linktab strip above.
            tabPageMonitor.ImageIndex = 5;
            ImageList imageList = new ImageList() { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new System.Drawing.Size(24, 24), TransparentColor = Color.Transparent };

            // The temporary list is disposed in finally even if adding the resource images or
            // reading them throws.
            try
            {
                imageList.Images.AddStrip(SkinResource.LinkExchange.refresh);
                // Images 0, 1 and 2 of the refresh strip become the normal, hover and pressed
                // backgrounds.
                btnMenu.NormlBack = imageList.Images[0];
                btnMenu.MouseBack = imageList.Images[1];
                btnMenu.DownBack = imageList.Images[2];
            }
            finally
            {
                if (imageList != null)
                {
                    imageList.Dispose();
                }
            }
        }

        private void LinkMonitor_Load(object sender, EventArgs e)
        {
            // The replacement header cell must be installed and subscribed before rows exist so
            // the select-all box works from the first bind.
            DataGridViewCheckBoxHeaderCell headerCell = new DataGridViewCheckBoxHeaderCell();
            dataGridViewSite.Columns[0].HeaderCell = headerCell;
            headerCell.DataGridViewCheckBoxHeaderCellClicked += new CheckBoxClickedHandler(HeaderCheckBox_Clicked);
            // Runs in the background, so the first DataBind below does not wait for it.
            LoadFriendLinks();
            pageControl.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);
            // true forces PageIndex back to 1 before the first fetch.
            DataBind(true);
        }

        private void HeaderCheckBox_Clicked(bool check)
        {
            // Selection changes every site in monitorSiteList, not just those on the current page.
            foreach (LinkMonitorSiteInfo site in monitorSiteList)
            {
                site.IsCheck = check;
            }

            // Only rows now in the grid are tinted: AliceBlue when checked, White when cleared.
            for (int i = 0; i < dataGridViewSite.Rows.Count; i++)
            {
                if (check)
                {
                    dataGridViewSite.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                }
                else
                {
                    dataGridViewSite.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        private void pageControl_PageChanged(EventPagingArg e)
        {
            // false keeps the page index the pager just moved to.
            DataBind(false);
        }

        #region IMainFunction 成员

        /// <summary>
        /// 重载数据
        /// </summary>
        public void ReloadData()
        {
            // Rebinds with the current page, group and filter text.
            DataBind(false);
        }

        /// <summary>
        /// 设置子菜单
        /// </summary>
        /// <param name="tabName"></param>
        public void SetSubTab(FunctionEnum tabName)
        {
        }

        #endregion

        #region 获取列表并添加到dataGridView中
        /// <summary>
        /// 异步加载友情链接列表
        /// </summary>
        private void LoadFriendLinks()
        {
            MethodInvoker method = delegate
            {
            };
            // The group combo is filled in the helper's second slot, on the UI thread that owns
            // the combo.
            MethodInvoker errorHandle = delegate
            {
                FillMonitorGroupList();
            };
            new AsyncMethodInvokeHelper(method, errorHandle, this).BeginInvoke();
        }

        /// <summary>
        /// 获取列表并添加到dataGridView中
        /// </summary>
        private void DataBind(bool isRefresh)
        {
            if (isRefresh)
            {
                pageControl.PageCurrent = 1;
            }
            // Example: page 3 with PageSize 20 starts at 40, and a refresh forces page 1, so 0.
            // Stays on until BindMonitorSiteList clears it.
            dataGridViewSite.Loading = true;

            LinkMonitorRequestInfo requestInfo = new LinkMonitorRequestInfo();
            requestInfo.StartIndex = (pageControl.PageCurrent - 1) * pageControl.PageSize;
            requestInfo.PageSize = pageControl.PageSize;
            requestInfo.UserID = LoginInfo.CurrentUser.UserID;
            // The "全部" entry's empty code sends an empty group for all groups.
            requestInfo.GroupCode = comboBoxGroup.Items.Count > 0 ? Convert.ToString(comboBoxGroup.SelectedValue) : "";

            string siteUrl = textBoxSiteUrl.Text.Trim();
            // The same trimmed text is sent as all four filters, so whitespace-only input becomes
            // an empty filter.
            requestInfo.MySite = requestInfo.MyKeyword = requestInfo.OtherSite = requestInfo.OtherKeyword = siteUrl;

            // Read off the window's thread into monitorSiteList, so a caller that waits for it
            // (StartMonitor after an add) picks from the new list.
            int totalNum = 0;
            MethodInvoker method = delegate
            {
                monitorSiteList = LinkMonitorSite.GetMonitorSiteList(requestInfo, ref totalNum);
            };

            MethodInvoker invokeMethodInvoker = delegate
            {
                // Sizes the grid and pager from the page read above.
                BindMonitorSiteList(totalNum);

                // The menu button and skinButton4 are enabled only while the page has rows (the
                // bind clears the selection, so the selected rows would always be none).
                if (this.dataGridViewSite.RowCount > 0)
                {
                    this.btnMenu.Enabled = true;
                    this.skinButton4.Enabled = true;
                }
                else
                {
                    this.btnMenu.Enabled = false;
                    this.skinButton4.Enabled = false;
                }
            };

            new AsyncMethodInvokeHelper(method, invokeMethodInvoker, this).BeginInvoke();
        }
        #endregion
    }
}
