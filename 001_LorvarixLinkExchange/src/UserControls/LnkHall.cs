/*
 * A UserControl that lists link-exchange partner sites in dgMain, with filter controls above it
 * and ucDataPage below it for paging. The constructor skins the buttons, limits page sizes and
 * wires the paging event. It also puts a select-all checkbox header on colIdCheck. The Load event
 * fetches data first and only then starts reacting to site-type checks. Each query disables the
 * filters, puts the grid into its loading state and hands LoadLinkList and BindLinkList to
 * AsyncMethodInvokeHelper. The helper is bound to dgMain. Paging, select-all and binding share
 * state through _linkBaseList, _linkBaseViewList and _isSelectAll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using CCWin.SkinControl;
using WinCommon.CommonControl;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 链接大厅
    /// </summary>
    [ToolboxItem(false)]
    public partial class LnkHall : UserControl, IMainFunction
    {
        #region 私有变量
        /// <summary>
        /// 链接数据
        /// </summary>
        private List<LinkBaseResponseInfo> _linkBaseList;

        /// <summary>
        /// 显示的链接数据
        /// </summary>
        private List<LinkBaseResponseInfo> _linkBaseViewList;

        /// <summary>
        /// 所有日期类型
        /// </summary>
        private ComboBoxData<RecordEnum>[] _arrDateType = new[]
                                                              {
                                                                  new ComboBoxData<RecordEnum>(Common.LanguageText.Word
                                                                                                   .DateBaidu,
                                                                                               RecordEnum.Baidu),
                                                                  new ComboBoxData<RecordEnum>(Common.LanguageText.Word
                                                                                                   .So360,
                                                                                               RecordEnum.So360)
                                                              };
        /// <summary>
        /// 所有PR
        /// </summary>
        private ComboBoxData<int>[] _arrPageRank = new[]
                                                       {
                                                           new ComboBoxData<int>("", 0),
                                                           new ComboBoxData<int>("", 10),
                                                           new ComboBoxData<int>("", 100),
                                                           new ComboBoxData<int>("", 1000),
                                                           new ComboBoxData<int>("", 10000)
                                                       };

        /// <summary>
        /// 所有收录
        /// </summary>
        private ComboBoxData<int>[] _arrIndexType = new[]
                                                        {
                                                            new ComboBoxData<int>("", 0),
                                                            new ComboBoxData<int>("", 10),
                                                            new ComboBoxData<int>("", 20),
                                                            new ComboBoxData<int>("", 30),
                                                            new ComboBoxData<int>("", 40),
                                                            new ComboBoxData<int>("", 50)
                                                        };

        /// <summary>
        /// 所有是否有下级URL
        /// </summary>
        private ComboBoxData<string>[] _arrHasSub = new[]
                                                        {
                                                            new ComboBoxData<string>("", ""),
                                                            new ComboBoxData<string>("", "k7mdy_88"),
                                                            new ComboBoxData<string>("", "")
                                                        };

        /// <summary>
        /// 所有是否唯一主页
        /// </summary>
        private ComboBoxData<string>[] _arrIsHome = new[]
                                                        {
                                                            new ComboBoxData<string>("", "k7mdy_88"),
                                                            new ComboBoxData<string>("", "")
                                                        };

        /// <summary>
        /// 链接交换中心相关参数
        /// </summary>
        private LinkExchangeCenterResponseInfo _linkExchangeCenter;

        /// <summary>
        /// 上一次排序的列
        /// </summary>
        private GridSortColumn _oldGridSortColumn;

        /// <summary>
        /// 选择全部的复选框头
        /// </summary>
        private DataGridViewCheckBoxHeaderCellEx _selAllCheckHeader;

        /// <summary>
        /// 记录选择的全部状态,用于记忆分页后的选择（如果选择了全部,重新构造数据时全选）
        /// </summary>
        private bool _isSelectAll;

        /// <summary>
        /// 绝对URL类型
        /// </summary>
        private string[] _absoluteUrlTypeArray = new[]
                                                     {
                                                         LanguageText.Word.AbsoluteUrlTypeNone,
                                                         LanguageText.Word.AbsoluteUrlTypeUserAgreement,
                                                         LanguageText.Word.AbsoluteUrlTypeUserDatum
                                                     };

        /// <summary>
        /// 我的主站数据
        /// </summary>
        private List<LinkMySiteUrlListResponseInfo> _mySiteUrlList;

        /// <summary>
        /// 链接列, recoloured by the row state
        /// </summary>
        private string[] _columnNameArray = new[] { "colLink1", "colLink2", "colLink3" };

        /// <summary>
        /// 鼠标按下的是否为左键
        /// </summary>
        private bool _isLeftButton;
        #endregion

        #region 控件
        /// <summary>
        /// These controls are created and laid out by InitializeComponent and stay null until the
        /// constructor has called it, so no code may touch them before that call.
        /// </summary>
        private IContainer components;
        private FlowLayoutPanel flpFilter;
        private Label label1;
        private ComboCheckBox ccbSiteType;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox txtKeyword;
        private SkinButton btnReset;
        private Label label6;
        private NumericUpDown numMin;
        private Label label7;
        private NumericUpDown numMax;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private SkinButton btnFilter;
        /// <summary>
        /// The constructor cuts the page-size choices of ucDataPage to 20 and 50. It also routes
        /// EventPaging to UcDataPage_EventPaging, so page changes come back into this control.
        /// </summary>
        private UcPageControl ucDataPage;
        private DataGridViewEx dgMain;
        private Lorvarix.LinkExchange.Controls.TextBoxEx textBoxEx1;
        private Lorvarix.LinkExchange.Controls.TextBoxEx textBoxEx2;
        private Lorvarix.LinkExchange.Controls.TextBoxEx textBoxEx3;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private Lorvarix.LinkExchange.Controls.CommonMenu cmMain;
        private ComboBox cbLinkType;
        private SkinButton btnExportSelected;
        private DataGridViewLinkColumn colLink1;
        private DataGridViewLinkColumn colLink2;
        private DataGridViewTextBoxColumn colText1;
        private DataGridViewTextBoxColumn colText2;
        private DataGridViewTextBoxColumn colText3;
        private DataGridViewTextBoxColumn colText4;
        private DataGridViewTextBoxColumn colText5;
        private DataGridViewTextBoxColumn colText6;
        private DataGridViewTextBoxColumn colText7;
        private DataGridViewTextBoxColumn colText8;
        private DataGridViewTextBoxColumn colText9;
        private DataGridViewTextBoxColumn colText10;
        private DataGridViewTextBoxColumn colText11;
        private DataGridViewTextBoxColumn colText12;
        private DataGridViewLinkColumn colLink3;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewLinkColumn colLink4;
        private DataGridViewLinkColumn colLink5;
        private DataGridViewTextBoxColumn colText13;
        private DataGridViewTextBoxColumn colText14;
        private DataGridViewTextBoxColumn colText15;
        private DataGridViewTextBoxColumn colText16;
        private DataGridViewTextBoxColumn colText17;
        private DataGridViewTextBoxColumn colText18;
        private DataGridViewTextBoxColumn colText19;
        private DataGridViewTextBoxColumn colText20;
        private DataGridViewTextBoxColumn colText21;
        private DataGridViewTextBoxColumn colText22;
        private DataGridViewTextBoxColumn colText23;
        private DataGridViewTextBoxColumn colText24;
        private DataGridViewLinkColumn colLink6;
        /// <summary>
        /// The constructor replaces this column's header cell with _selAllCheckHeader, so clicks on
        /// the header of colIdCheck reach _selAllCheckHeader_EventCheckBoxHeaderHander rather than
        /// a plain header.
        /// </summary>
        private DataGridViewCheckBoxColumn colIdCheck;
        #endregion

        /// <summary>
        /// 主窗体切换标签页
        /// </summary>
        public event ChangeMainFormTabHandler ChangeMainFormTab;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public LnkHall()
        {
            // This must stay the first statement. It creates btnFilter, ucDataPage, colIdCheck and
            // the other controls used by the next lines, which would throw NullReferenceException
            // if moved above it.
            InitializeComponent();

            SkinHelper.SetButtonSkin(btnFilter, btnReset, btnExportSelected);

            //重新设置分页的数量       
            ucDataPage.ReSetPageSizeList(new[] { 20, 50 });

            // The handler is hooked in the constructor, once per instance, so paging works from
            // the first displayed page onward.
            ucDataPage.EventPaging += Pager_PageChanged;

            // The header cell is kept in a field so other members can reach the same instance that
            // the grid shows.
            _selAllCheckHeader = new DataGridViewCheckBoxHeaderCellEx();

            // The handler is attached before the cell is placed on the column, so no header event
            // can go unobserved once the column displays it.
            _selAllCheckHeader.CheckStateChanged += dgvUserSite_CheckBoxHeaderClick;

            // This assignment swaps out the header cell that InitializeComponent gave colIdCheck.
            colIdCheck.HeaderCell = _selAllCheckHeader;
        }
        #endregion

        #region IMain接口成员

        /// <summary>
        /// 重新加载数据
        /// </summary>
        public void ReloadData()
        {
            // External reloads through IMainFunction and the first load from LnkHall_Load both go
            // through ReloadLinkList, so both take the same path.
            QueryLinkList();
        }

        /// <summary>
        /// 设置子TAB
        /// </summary>
        /// <param name="tabName"></param>
        public void SetSubTab(FunctionEnum tabName)
        {
        }

        #endregion

        #region 事件到方法
        /// <summary>
        /// 加载时获取数据并监听类型选择
        /// </summary>
        private void LnkHall_Load(object sender, EventArgs e)
        {
            // Data is requested before ItemCheckChanged is hooked. Any check changes made during
            // this call therefore do not run CcbSiteType_ItemCheckChanged.
            ReloadData();
            // From this point every check change in ccbSiteType goes through
            // CcbSiteType_ItemCheckChanged.
            ccbSiteType.ItemCheckChanged += CcbSiteType_ItemCheckChanged;
        }

        /// <summary>
        /// 类型勾选变化
        /// </summary>
        private void CcbSiteType_ItemCheckChanged(object sender, ItemCheckChangedEventArgs e)
        {
            // Only newly checked items are handled; unchecking returns at once. The user can
            // therefore clear any item, including the first, without the other checks being
            // touched.
            if (!e.Checked)
            {
                return;
            }

            // When the current value equals this marker string, the selection collapses to the
            // first item alone. For example, with items 2 and 3 checked, checking an item whose
            // value is the marker leaves only item 0 checked.
            if (ccbSiteType.CurrentValue.ToString() == "k7mdy_88")
            {
                // Clearing has to come before item 0 is checked again; in the reverse order
                // ClearChecked would also wipe the check just set.
                ccbSiteType.ClearChecked();
                ccbSiteType.SetItemChecked(0, true);
                // The drop-down is closed because the selection has just been reset to a single
                // item and needs no further picking.
                ccbSiteType.DroppedDown = false;
                return;
            }

            // Any other checked item drops item 0. For example, with item 0 checked, checking item
            // 4 leaves item 4 checked and item 0 cleared. Item 0 and a non-marker item are
            // therefore never left checked together by this handler.
            ccbSiteType.SetItemChecked(0, false);
        }
        #endregion

        #region 获取数据
        /// <summary>
        /// 查询链接列表
        /// </summary>
        private void QueryLinkList()
        {
            QueryLinkList(false);
        }

        /// <summary>
        /// 查询链接列表: only the pager's page change asks for the current page; any other query
        /// starts at page 1.
        /// </summary>
        private void QueryLinkList(bool withPaging)
        {
            if (!withPaging)
            {
                ucDataPage.PageCurrent = 1;
            }
            // The filters are disabled before the query starts, so the user cannot launch a second
            // query while this one runs. Nothing in this method turns them back on.
            SetControlsEnabled(false);
            // The loading state is set before the helper starts, so the grid already shows it when
            // work begins.
            dgMain.Loading = true;
            // QueryLinkHall and BindQueryResult are passed as a pair together with dgMain. Start is
            // the last step, after the filters and grid have been put into their busy state.
            new AsyncMethodInvokeHelper(() => QueryLinkHall(withPaging), BindQueryResult, dgMain).Start();
        }
        #endregion
    }
}
