/*
 * Loads the filter lists and link grid for the link hall and wires up its searches. InitControl
 * builds the industry, record-status and friend-link-status lists and the grid columns.
 * BindControl then loads the site and link-type categories, reading the local store first and the
 * server second, and binds every filter combo box. Because BindControl binds the lists InitControl
 * creates, InitControl has to run first. BindControl ends by calling LoadDate, which runs the
 * first search and refreshes the exchange-centre list; filter changes and page changes later rerun
 * the search through SearchByCondition and SearchRecord.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;

namespace Lorvarix.LinkExchange.UserControls
{
    [ToolboxItem(false)]
    public partial class LnkHall : UserControl, IMainFunction
    {
        /// <summary>
        /// The load handler only calls BindControl, so all category loading and first-time data
        /// loading start when the control loads.
        /// </summary>
        private void LinkHall_Load(object sender, EventArgs e)
        {
            BindControl();
        }

        /// <summary>
        /// Loads the category caches, binds the filters and then loads data. Nothing is bound until
        /// Task.WaitAll returns, so the combo boxes always get the finished lists.
        /// </summary>
        private void BindControl()
        {
            // The task's lambda captures this variable. A load failure is recorded here rather
            // than thrown, and it is shown only after the controls are bound.
            string errMsg = string.Empty;
            Task[] tasks =
            {
               new Task("LnkHall_Load加载分类信息和在线",() =>
               {
                   try
                   {
                       // Both lists are read from the local store first. Whichever of them comes
                       // back null or empty is then fetched from the server below.
                       LinkBaseInfoDAL _linkBaseInfoDAL = new LinkBaseInfoDAL();
                       cacheLinkSite = _linkBaseInfoDAL.GetLinkSiteTypeList();
                       cacheLinkType = _linkBaseInfoDAL.GetLinkTypeList();
                       // The local store is tried first; the server is asked only when it returns
                       // null or nothing, and the ID 0 entry is added to whichever list is used.
                       if (cacheLinkSite == null || cacheLinkSite.Count == 0)
                       {
                           // A null reply becomes an empty list so later steps can use it. A
                           // non-empty reply is written to the local store, so later loads can
                           // read it from there.
                           cacheLinkSite = LinkBaseInfoApi.GetLinkSiteType(true);
                           if (cacheLinkSite == null)
                           {
                               cacheLinkSite = new List<LinkBaseResponseInfo>();
                           }
                           else if (cacheLinkSite.Count > 0)
                           {
                               _linkBaseInfoDAL.BatUpdateSiteType(cacheLinkSite);
                           }
                       }
                       // The "all" entry with ID 0 goes first so it is the default selection;
                       // the check keeps it from being added twice if the list already
                       // has ID 0.
                       if (!cacheLinkSite.Exists(x => x.ID == 0))
                       {
                           cacheLinkSite.Insert(0, new LinkBaseResponseInfo { ID = 0, Name = CoreConstant.AllType, IsOnline = 0 });
                       }
                       // Link types follow the same steps as site types: local list, then server
                       // fallback, then the ID 0 "all" entry at index 0.
                       if (cacheLinkType == null || cacheLinkType.Count == 0)
                       {
                           cacheLinkType = LinkBaseInfoApi.GetLinkType(true);
                           if (cacheLinkType == null)
                           {
                               cacheLinkType = new List<LinkBaseResponseInfo>();
                           }
                           else if (cacheLinkType.Count > 0)
                           {
                               _linkBaseInfoDAL.BatUpdateLinkType(cacheLinkType);
                           }
                       }
                       if (!cacheLinkType.Exists(x => x.ID == 0))
                       {
                           cacheLinkType.Insert(0, new LinkBaseResponseInfo { ID = 0, Name = CoreConstant.AllType, IsOnline = 0 });
                       }
                   }
                   catch (Exception ex)
                   {
                       // If an exception is caught here, whichever cache fields it had not yet set
                       // keep their earlier values, and binding still goes ahead with them.
                       errMsg = "加载分类信息失败：" + ex.Message;
                   }
               })
            };
            Task.WaitAll(tasks);
            // Binds all seven filter combo boxes from their caches, using the Name column as
            // display text and the ID column as value. The level and exchange-status caches are
            // not filled anywhere in this code.
            SafeInvoke(() =>
            {
                BindControlHelper.BindComboxBox(cmbSite, cacheLinkSite, ConstColumns.Name, ConstColumns.ID);
                BindControlHelper.BindComboxBox(cmbLinkType, cacheLinkType, ConstColumns.Name, ConstColumns.ID);
                BindControlHelper.BindComboxBox(cmbRecordStatus, cacheRecordStatus, ConstColumns.Name, ConstColumns.ID);
                BindControlHelper.BindComboxBox(cmbaIndustry, cacheMyAddIndustry, ConstColumns.Name, ConstColumns.ID);
                BindControlHelper.BindComboxBox(cmbLevel, cacheLevel, ConstColumns.Name, ConstColumns.ID);
                BindControlHelper.BindComboxBox(cmbExchangeStatus, cacheExchangeStatus, ConstColumns.Name, ConstColumns.ID);
                // The friend-link-status handler is detached while its list is bound, so any
                // SelectedIndexChanged raised during binding does not reach it. It is attached
                // again afterwards.
                cmbFriendLinkStatus.SelectedIndexChanged -= new EventHandler(cmbFriendLinkStatus_SelectedIndexChanged);
                BindControlHelper.BindComboxBox(cmbFriendLinkStatus, cacheLinkStatus, ConstColumns.Name, ConstColumns.ID);
                cmbFriendLinkStatus.SelectedIndexChanged += new EventHandler(cmbFriendLinkStatus_SelectedIndexChanged);
                // After the handler is attached again, it is called once by hand with null
                // arguments, so it runs exactly once for the bound selection.
                cmbFriendLinkStatus_SelectedIndexChanged(null, null);
                // Data loads only after every filter is bound, so the first search sees the
                // default selections.
                LoadDate();
                if (errMsg.Length > 0)
                {
                    MessageBox.Show(errMsg);
                }
            });
        }
        /// <summary>
        /// Reruns the link search with the current page number and page size. The grid's
        /// page-changed handler uses this method.
        /// </summary>
        private void SearchRecord()
        {
            SafeInvoke(() =>
            {
                SearchLink(CurrentPage, CurrentPageSize);
            });
        }
        /// <summary>
        /// Same page arguments as SearchRecord, but it calls RefreshLinkList instead of SearchLink.
        /// </summary>
        private void ReFreshRecord()
        {
            SafeInvoke(() =>
            {
                RefreshLinkList(CurrentPage, CurrentPageSize);
            });
        }
        private void iPageControl1_PageChanged(object sender, EventArgs e)
        {
            SearchRecord();
        }
    }

    public partial class LnkHall : UserControl, IMainFunction
    {
        /// <summary>
        /// Sets up the filter combo boxes and their caches, and builds the grid columns and styles
        /// in code.
        /// </summary>
        private void InitControl()
        {
            #region ComBoBox

            cmbaIndustry.Cursor = System.Windows.Forms.Cursors.Default;
            cmbaIndustry.DropDownWidth = 156;
            // The industry list starts with the ID 0 "all" entry. The entry is a zeroed default
            // value whose fields are set one by one.
            cacheMyAddIndustry = new List<ComboBoxData<int>>();
            ComboBoxData<int> _defaultItem = default(ComboBoxData<int>);
            _defaultItem.Name = CoreConstant.AllType;
            _defaultItem.ID = 0;
            cacheMyAddIndustry.Insert(0, _defaultItem);
            sConfig sConfigModel = sConfigBLL.Singleton.GetsConfigModel();
            if (sConfigModel != null && !string.IsNullOrEmpty(sConfigModel.MyAddIndustry))
            {
                // For example, "3;5;3;;x" adds IDs 3 and 5. The second 3 fails the Exists check,
                // and the empty part and "x" fail TryParse. A "0" is skipped too, since the "all"
                // entry already uses ID 0.
                string[] _collects = sConfigModel.MyAddIndustry.Split(';');
                for (int i = 0; i < _collects.Length; i++)
                {
                    string _item = _collects[i];
                    int _good = int.MinValue;
                    if (int.TryParse(_item, out _good))
                    {
                        if (!cacheMyAddIndustry.Exists(x => { return x.ID == _good; }))
                        {
                            ComboBoxData<int> _defaultItem1 = default(ComboBoxData<int>);
                            // The display name is looked up in ToolsConstant.TYPE, using the
                            // parsed number as the key.
                            _defaultItem1.Name = ToolsConstant.TYPE[_good];
                            _defaultItem1.ID = _good;
                            cacheMyAddIndustry.Add(_defaultItem1);
                        }
                    }
                }
            }
            cmbRecordStatus.Cursor = System.Windows.Forms.Cursors.Default;
            cmbRecordStatus.DropDownWidth = 200;
            // Record status has three fixed choices. The Record and NoRecord names come from the
            // enum descriptions.
            cacheRecordStatus = new List<ComboBoxData<RecordEnum>> {
                new ComboBoxData<RecordEnum>{Name=CoreConstant.AllType,ID=RecordEnum.All},
                new ComboBoxData<RecordEnum>{Name=RecordEnum.Record.GetEnumDesc(),ID=RecordEnum.Record},
                new ComboBoxData<RecordEnum>{Name=RecordEnum.NoRecord.GetEnumDesc(),ID=RecordEnum.NoRecord}
            };
            cmbFriendLinkStatus.Cursor = System.Windows.Forms.Cursors.Default;
            cmbFriendLinkStatus.DropDownWidth = 174;
            // When built here, the friend-link-status list holds only the "all" entry. BindControl
            // binds it as it stands.
            cacheLinkStatus = new List<ComboBoxData<string>>();
            ComboBoxData<string> _friendLinkStatusDefault = default(ComboBoxData<string>);
            _friendLinkStatusDefault.Name = CoreConstant.AllType;
            _friendLinkStatusDefault.ID = "";
            cacheLinkStatus.Insert(0, _friendLinkStatusDefault);
            cmbSite.Cursor = System.Windows.Forms.Cursors.Default;
            cmbSite.DropDownWidth = 150;
            cmbLinkType.Cursor = System.Windows.Forms.Cursors.Default;
            cmbLinkType.DropDownWidth = 150;

            #endregion

            #region DataGridView

            this.dgvLink.AllowUserToAddRows = false;
            this.dgvLink.AllowUserToDeleteRows = false;
            this.dgvLink.AllowUserToResizeColumns = false;
            this.dgvLink.AllowUserToResizeRows = false;
            this.dgvLink.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Window;
            this.dgvLink.BackgroundColor = SystemColors.Control;
            this.dgvLink.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            DataGridViewCellStyle _dataGridViewCellStyle0 = new DataGridViewCellStyle();
            _dataGridViewCellStyle0.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _dataGridViewCellStyle0.BackColor = SystemColors.Control;
            _dataGridViewCellStyle0.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            _dataGridViewCellStyle0.ForeColor = System.Drawing.Color.DarkOrange;
            _dataGridViewCellStyle0.SelectionBackColor = SystemColors.ControlLight;
            _dataGridViewCellStyle0.SelectionForeColor = SystemColors.WindowText;
            this.dgvLink.ColumnHeadersDefaultCellStyle = _dataGridViewCellStyle0;
            this.dgvLink.ColumnHeadersHeight = 35;
            // The hidden checkbox column goes first, so it is column 0 and the visible columns
            // start at index 1.
            DataGridViewColumn _dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            _dataGridViewCheckBoxColumn.Visible = false;
            // None of the five visible columns can be sorted, and the status column has no header
            // text. The link column uses the same gray for normal, active and visited links, and
            // it does not track visited state.
            this.dgvLink.Columns.AddRange(_dataGridViewCheckBoxColumn
            , new Link_DataGridViewTextBoxColumn { Width = 40, HeaderText = "序号", Name = ConstColumns.ID, SortMode = DataGridViewColumnSortMode.NotSortable }
            , new Link_DataGridViewTextBoxColumn { Width = 200, HeaderText = "网站名称", Name = ConstColumns.LinkName, FillWeight = 18.23983F, SortMode = DataGridViewColumnSortMode.NotSortable }
            , new SumLink_DataGridViewLinkColumn { Width = 270, HeaderText = "网站链接", Name = ConstColumns.LinkAddress, FillWeight = 48.13309F, ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))), LinkBehavior = System.Windows.Forms.LinkBehavior.SystemDefault, LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))), TrackVisitedState = false, VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))), SortMode = DataGridViewColumnSortMode.NotSortable }
            , new Link_DataGridViewTextBoxColumn { Width = 100, HeaderText = "网站备案", Name = ConstColumns.Record, FillWeight = 21.92592F, SortMode = DataGridViewColumnSortMode.NotSortable }
            , new Link_DataGridViewTextBoxColumn { Width = 100, Name = ConstColumns.Status, FillWeight = 11.42186F, SortMode = DataGridViewColumnSortMode.NotSortable }
            );
            this.dgvLink.GridColor = System.Drawing.SystemColors.ControlLight;

            DataGridViewCellStyle _dataGridViewCellStyle1 = new DataGridViewCellStyle();
            _dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            _dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            _dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            _dataGridViewCellStyle1.SelectionBackColor = SystemColors.ControlLight;
            _dataGridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
            this.dgvLink.RowsDefaultCellStyle = _dataGridViewCellStyle1;
            this.dgvLink.ContextMenuStrip = contextMenuStripEx2;
            // The hidden checkbox column's cell template is cast to a checkbox cell.
            DataGridViewCheckBoxCell _cell = (DataGridViewCheckBoxCell)_dataGridViewCheckBoxColumn.CellTemplate;
            // The checkbox template gets the same selection colors as the other rows, so a
            // selected row looks the same in every column.
            _cell.Style.SelectionBackColor = SystemColors.ControlLight;
            _dataGridViewCellStyle1.SelectionBackColor = SystemColors.ControlLight;
            _dataGridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
            _cell.Style.SelectionForeColor = SystemColors.WindowText;

            #endregion
        }
        /// <summary>
        /// Routes a change in the site, link-type, industry or record-status filter to
        /// SearchByCondition. Each handler is removed before it is added, so the handler stays
        /// attached only once even if this method runs again.
        /// </summary>
        private void BindFunction()
        {
            cmbSite.SelectedIndexChanged -= new EventHandler(SearchByCondition);
            cmbLinkType.SelectedIndexChanged -= new EventHandler(SearchByCondition);
            cmbaIndustry.SelectedIndexChanged -= new EventHandler(SearchByCondition);
            cmbRecordStatus.SelectedIndexChanged -= new EventHandler(SearchByCondition);

            cmbSite.SelectedIndexChanged += new EventHandler(SearchByCondition);
            cmbLinkType.SelectedIndexChanged += new EventHandler(SearchByCondition);
            cmbaIndustry.SelectedIndexChanged += new EventHandler(SearchByCondition);
            cmbRecordStatus.SelectedIndexChanged += new EventHandler(SearchByCondition);
            iPageControlCenter.Bind(true);
        }
        /// <summary>
        /// The search always runs first. The exchange-centre step runs only when UserConfigData is
        /// present.
        /// </summary>
        private void LoadDate()
        {
            SearchRecord();

            if (UserConfigData != null)
            {
                // The empty catch ignores any exception from the request or the refresh, so the
                // search result from SearchRecord stays on screen and no message appears.
                try
                {
                    // The exchange-centre list is requested by the configured ExchangeCenterID.
                    // Its TotalNum becomes the grid's row count; when no reply comes back, the row
                    // count is 0.
                    LinkExchangeCenterResponseInfo info = LinkExchangeApi.GetExchangeCenterList(new LinkExchangeCenterRequestInfo { ExchangeCenterID = UserConfigData.ExchangeCenterID });
                    // For example, a reply with TotalNum 25 sets RowCount to 25 before
                    // RefreshLinkList runs with the DRecommend page number and page size.
                    dgvLink.RowCount = info == null ? 0 : info.TotalNum;
                    RefreshLinkList(DRecommendCurrentPage, DRecommendCurrentPageSize);
                }
                catch { }
            }
        }

    }
}
