/*
 * The class holds the controls the designer builds, the state its list shares, and the path that
 * loads and shows a page. The constructor builds the controls, skins the two buttons, limits page
 * sizes to 20 or 50, hooks paging and renames the row menu's items. On load, ReloadData runs
 * ReloadList, which disables the controls and hands the helper two delegates: the first queries
 * the centre data and, on the first pass only, the own sites and the site and link types; the
 * second shows the page and fills the pickers once. The lists that stay null until they are first
 * read mark that first pass.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 专题大厅: the parts no piece held: the controls the designer builds, the data the pieces
    /// share, the constructor and the IMainFunction members HallTab calls.
    /// </summary>
    [ToolboxItem(false)]
    public partial class SubjectHall
    {
        private IContainer components;
        private System.Windows.Forms.FlowLayoutPanel pnlBtns;
        private System.Windows.Forms.Label lblAd;
        private WinCommon.CommonControl.ComboCheckBox cboSocial;
        private System.Windows.Forms.Label lblForceChangeMode;
        private System.Windows.Forms.ComboBox cmbReject;
        private System.Windows.Forms.Label lblAdType;
        private System.Windows.Forms.ComboBox cboAdType;
        private System.Windows.Forms.Label lblPagination;
        private System.Windows.Forms.ComboBox cmbPagination;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private CCWin.SkinControl.SkinButton btnSearch;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.NumericUpDown numWeight;
        private System.Windows.Forms.Label lblWeightSub;
        private System.Windows.Forms.NumericUpDown numTotalWeight;
        private System.Windows.Forms.Label lblRowCount;
        private System.Windows.Forms.Label lblWeightSub2;
        private System.Windows.Forms.Label lblSocial;
        private System.Windows.Forms.ComboBox cmbCheckStatus;
        private System.Windows.Forms.ComboBox cmbCondition;
        private System.Windows.Forms.ComboBox cmbForbiddenReport;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private WinControlEx.UcPageControl pageControl;
        private WinCommon.CommonControl.DataGridView.DataGridViewEx dgvListLinks;
        private System.Windows.Forms.DataGridViewLinkColumn DGVLinkColumnSubjectHallCheckStatus;
        private System.Windows.Forms.DataGridViewLinkColumn AdKeyWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVTextBoxColumnSubjectHallRules;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVTextBoxColumnSubjectHallListingWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVTextBoxColumnUpdateTime2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVTextBoxColumnSocial;
        private System.Windows.Forms.DataGridViewLinkColumn DGVLinkColumnUpdate;
        private Lorvarix.LinkExchange.Controls.CommonMenu smbMenu;
        private Lorvarix.LinkExchange.Controls.TextBoxEx txtRangeMin;
        private Lorvarix.LinkExchange.Controls.TextBoxEx txtRangeMax;
        private System.Drawing.Size Size;

        /// <summary>The last page of sites the service sent.</summary>
        private LinkExchangeCenterResponseInfo linkExchangeCenter;

        private GridSortColumn gridSortColumn;

        /// <summary>The link columns, recoloured by the row state.</summary>
        private string[] linkColumnNames = { SiteFilterColumnName, SiteLinkColumnName, ApplyColumnName };

        /// <summary>
        /// Starts as an empty array so reads before the first fill see no entries rather than null;
        /// ReloadList replaces it once site types arrive.
        /// </summary>
        private ComboBoxData<int>[] categoryData = new ComboBoxData<int>[0];

        private ComboBoxData<int>[] siteTypeData = new ComboBoxData<int>[0];

        /// <summary>
        /// Empty until ReloadList builds it from linkTypeList, each link type's ID turned into a
        /// string value.
        /// </summary>
        private ComboBoxData<string>[] languageData = new ComboBoxData<string>[0];

        /// <summary>
        /// ReloadList takes null to mean the own sites haven't been read yet, and calls
        /// Refresh("true", "") in that case.
        /// </summary>
        private List<LinkMySiteUrlListResponseInfo> mySiteUrlList;

        /// <summary>
        /// Read together with linkTypeList under one null test, so the two are set on the same
        /// pass.
        /// </summary>
        private List<LinkBaseResponseInfo> siteTypeList;

        private List<LinkBaseResponseInfo> linkTypeList;

        public event ChangeMainFormTabHandler ChangeMainFormTab;

        /// <summary>
        /// InitializeComponent has to run before the lines below, which all use controls it
        /// creates.
        /// </summary>
        public SubjectHall()
        {
            InitializeComponent();
            SkinHelper.SetButtonSkin(btnSearch, btnSubmit);
            pageControl.ReSetPageSizeList(new[] { 20, 50 });
            pageControl.EventPaging += Pager_PageChanged;
            // The row menu's items under the names SiteMenu_ItemClicked compares with, from the
            // same table calls; the first needs no row.
            string[] items = { "refreshMenuItem", "applyLinkHallMenuItem", "excludeCurrentLineMenuItem", "returnMenuItem", "unselectAllMenuItem", "exportLinkedSitesMenuItem", "batchApplyMenuItem" };
            // keys[i] goes with items[i] by position; the loop runs to items.Length, so keys needs
            // at least as many entries in the same order, or the lookup throws.
            int[] keys = { 2382, 2422, 2448, 2510, 2632, 2672, 2706 };
            for (int i = 0; i < items.Length; i++)
            {
                // The string indexer of the menu's items finds the item by its designer name and
                // yields null when none has it, so a name missing from the designer makes this
                // line throw.
                smbMenu.Items[items[i]].Name = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(keys[i]);
            }
        }

        private void SubjectHall_Load(object sender, System.EventArgs e)
        {
            ReloadData();
        }

        public void ReloadData()
        {
            ReloadList();
        }

        /// <summary>
        /// Does nothing: any tabName is accepted and ignored.
        /// </summary>
        public void SetSubTab(FunctionEnum tabName)
        {
        }

        /// <summary>
        /// Queries the service with the filters off the UI thread and shows the page; the own
        /// sites and site types are read on the first load.
        /// </summary>
        private void ReloadList()
        {
            // The controls are disabled and the grid marked loading before the helper is started,
            // which gets dgvListLinks as its third argument.
            SetControlsEnabled(false);
            dgvListLinks.Loading = true;
            new AsyncMethodInvokeHelper(() =>
            {
                // Runs on every reload; the two reads below run only while their lists are still
                // null.
                LoadCenterData();
                if (mySiteUrlList == null)
                {
                    Refresh("true", "");
                }
                // GetLinkBaseList(false) fills the site types and GetLinkBaseList(true) the link
                // types.
                if (siteTypeList == null)
                {
                    // The local store first; the service when it holds none, whose answer is kept.
                    siteTypeList = PublicCommon.GetLinkBaseList(false);
                    linkTypeList = PublicCommon.GetLinkBaseList(true);
                }
            }, () =>
            {
                ShowListData();
                // The own-site list is loaded into the picker only while cmbForbiddenReport has no
                // DataSource.
                if (cmbForbiddenReport.DataSource == null)
                {
                    LoadMySiteUrlList();
                }
                // Example: site types (A,1) and (B,2) give cboSocial 全部/0, A/1, B/2 and
                // categoryData DEFAULT_SITE_TYPE_NAME/0, A/1, B/2. A type whose ID is 0 would
                // still be listed in cboSocial but is dropped from categoryData, since the default
                // already holds 0.
                if (cboSocial.Items.Count == 0)
                {
                    cboSocial.Items.Add(new ComboBoxData<int>("全部", 0));
                    siteTypeList.ForEach(x => cboSocial.Items.Add(new ComboBoxData<int>(x.Name, x.ID)));
                    // The categories with the default (every type) first, and the link types.
                    categoryData = new[] { new ComboBoxData<int>("DEFAULT_SITE_TYPE_NAME", 0) }
                        .Concat(siteTypeList.Where(x => x.ID != 0).Select(x => new ComboBoxData<int>(x.Name, x.ID))).ToArray();
                    languageData = linkTypeList.Select(x => new ComboBoxData<string>(x.Name, x.ID.ToString())).ToArray();
                    // Both combo boxes are bound to the arrays just built, under the member names
                    // "Value" and "Text".
                    BindControlHelper.BindComboxBox<ComboBoxData<int>>(cmbReject, categoryData, "Value", "Text");
                    BindControlHelper.BindComboxBox<ComboBoxData<string>>(cmbCheckStatus, languageData, "Value", "Text");
                }
            }, dgvListLinks).Start();
        }
    }
}
