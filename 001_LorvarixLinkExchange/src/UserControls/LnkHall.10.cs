/*
 * Backs a list-browsing control that fills its filter combo boxes from fixed label/value arrays,
 * pages a custom grid, and loads data on worker threads through CommHelper.ThreadRun, whose second
 * delegate does the binding work. Each visibility change calls ReloadData, which runs Load_Data.
 * Load_Data fetches the user's own site list in the background, then drops every site whose
 * positive Id matches an entry in linkList and removes that entry from linkList as well. The
 * platform check-combo keeps its first item apart from the others, and the grid's select column
 * gets a custom header cell whose clicks go to CBoxheaderCell_OnCheckBoxHeaderMouseClick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Utility;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon.FormHelper;
using WinCommon;
using WinCommon.CommonControl;
using WinControlEx;
using Lorvarix.LinkExchange.Controls;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 友友买卖
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class LnkHall : UserControl, IMainFunction
    {
        //列表数据集
        private List<LinkBaseResponseInfo> linkList;

        //列表已勾选数据集
        private List<LinkBaseResponseInfo> selectLinkList;

        //我的网站列表数据集
        private List<LinkMySiteUrlListResponseInfo> mySiteList;

        //排序方式下拉框数据集
        private ComboBoxData<RecordEnum>[] sortModeDataList =
           new ComboBoxData<RecordEnum>[]  {
            new ComboBoxData<RecordEnum>("百度权重",RecordEnum.Baidu)
            ,new ComboBoxData<RecordEnum>("360权重",RecordEnum.So360)
        }
        ;

        //数值下拉框数据集
        private ComboBoxData<int>[] prDataList =
           new ComboBoxData<int>[]  {
             new ComboBoxData<int>("请选择",0)
            ,new ComboBoxData<int>("10",10)
            ,new ComboBoxData<int>("100",100)
            ,new ComboBoxData<int>("1000",1000)
            ,new ComboBoxData<int>("10000",10000)
        }
        ;

        //百度天霸排名下拉框数据集
        private ComboBoxData<int>[] phDataList =
           new ComboBoxData<int>[]  {
             new ComboBoxData<int>("请选择",0)
            ,new ComboBoxData<int>("首页",10)
            ,new ComboBoxData<int>("第一页",20)
            ,new ComboBoxData<int>("第二页",30)
            ,new ComboBoxData<int>("第三页",40)
            ,new ComboBoxData<int>("第四页",50)
        }
        ;

        //搜索条件下拉框数据集
        private ComboBoxData<string>[] searchTypeDataList =
           new ComboBoxData<string>[]  {
             new ComboBoxData<string>("请选择","")
            ,new ComboBoxData<string>("域名","url")
            ,new ComboBoxData<string>("标题","title")
        }
        ;

        //搜索条件下拉框数据集(无"请选择"项)
        private ComboBoxData<string>[] fHomeDataList =
           new ComboBoxData<string>[]  {
            new ComboBoxData<string>("按域名","url"),
            new ComboBoxData<string>("按标题","title")
        }
        ;

        /// <summary>
        /// 菜单改变事件
        /// </summary>
        public event ChangeMainFormTabHandler ChangeMainFormTab;

        //获取数据的返回值
        private LinkExchangeCenterResponseInfo searchResult;

        //DataGridView自定义排序委托(不要删除此行)
        private GridSortColumn gridColoumnSort;

        //DataGridView的标题全选按钮(不要删除此行)
        private DataGridViewCheckBoxHeaderCellEx cBoxheaderCell;

        //初始化日期选择参数是否完成(默认为未完成)
        private bool selectDateInited = false;

        //"机器人"列显示内容
        private string[] bnRobotText = new string[] { "添加机器人", "机器人管理", "机器人设置" };

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel searchFlowPanel;
        private Label label1;
        private ComboCheckBox platformComboCheckBox;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox keywordTextBox;
        private CCWin.SkinControl.SkinButton skinButton2;
        private Label label6;
        private NumericUpDown minNumericUpDown;
        private Label label7;
        private NumericUpDown maxNumericUpDown;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private CCWin.SkinControl.SkinButton skinButton1;
        private UcPageControl pageControl;
        private DataGridViewEx linkGridView;
        private TextBoxEx textBoxEx1;
        private TextBoxEx textBoxEx2;
        private TextBoxEx textBoxEx3;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox searchTypeComboBox;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private CommonMenu commonMenu;
        private ComboBox linkTypeComboBox;
        private CCWin.SkinControl.SkinButton skinButton3;
        private DataGridViewLinkColumn column1;
        private DataGridViewLinkColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewTextBoxColumn column9;
        private DataGridViewTextBoxColumn column10;
        private DataGridViewTextBoxColumn column11;
        private DataGridViewTextBoxColumn column12;
        private DataGridViewTextBoxColumn column13;
        private DataGridViewTextBoxColumn column14;
        private DataGridViewLinkColumn column15;
        private DataGridViewCheckBoxColumn column16;
        private DataGridViewLinkColumn column17;
        private DataGridViewLinkColumn column18;
        private DataGridViewTextBoxColumn column19;
        private DataGridViewTextBoxColumn column20;
        private DataGridViewTextBoxColumn column21;
        private DataGridViewTextBoxColumn column22;
        private DataGridViewTextBoxColumn column23;
        private DataGridViewTextBoxColumn column24;
        private DataGridViewTextBoxColumn column25;
        private DataGridViewTextBoxColumn column26;
        private DataGridViewTextBoxColumn column27;
        private DataGridViewTextBoxColumn column28;
        private DataGridViewTextBoxColumn column29;
        private DataGridViewTextBoxColumn column30;
        private DataGridViewLinkColumn column31;
        /// <summary>
        /// Its header cell is swapped in the constructor for cBoxheaderCell, so any header cell the
        /// designer assigns to this column is replaced.
        /// </summary>
        private DataGridViewCheckBoxColumn selectColumn;

        public LnkHall()
        {
            // Must run first, because the following lines use skinButton1-3, pageControl and
            // selectColumn.
            this.InitializeComponent();

            //按钮控件皮肤包替换
            SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { this.skinButton1, this.skinButton2, this.skinButton3 });

            //设置分页控件
            this.pageControl.ReSetPageSizeList(new int[] { 20, 50 });

            //分页控件赋值委托
            this.pageControl.EventPaging += new WinControlEx.EventPagingHandler(this.EventPagingAction);

            //全选初始化
            this.cBoxheaderCell = new DataGridViewCheckBoxHeaderCellEx();
            // Clicks on the header checkbox are routed to
            // CBoxheaderCell_OnCheckBoxHeaderMouseClick.
            this.cBoxheaderCell.OnCheckBoxHeaderMouseClick += new DataGridViewCheckBoxHeaderEventHander(this.CBoxheaderCell_OnCheckBoxHeaderMouseClick);
            // Assigning the custom cell as the column header is what places the checkbox in the
            // select column's header.
            this.selectColumn.HeaderCell = this.cBoxheaderCell;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void ReloadData()
        {
            // Reloading is only Load_Data. Since the caller below handles VisibleChanged, a fetch
            // starts when the control is hidden as well as when it is shown.
            this.Load_Data();
        }

        /// <summary>
        /// 选择子选项卡
        /// </summary>
        /// <param name="tabName">子选项卡名称</param>
        public void SetSubTab(FunctionEnum tabName)
        {
        }

        //界面显示事件(导航栏选择)
        private void lnkHall_VisibleChanged(object sender, EventArgs e)
        {
            //加载数据
            this.ReloadData();

            //平台下拉框勾选事件
            this.platformComboCheckBox.ItemCheckChanged -= new ComboCheckBox.ItemCheckChangedEventHandler(this.platformComboCheckBox_ItemCheckChanged);
            // Removing the handler before adding it leaves exactly one subscription, however often
            // visibility toggles. Without the removal, each toggle would add another copy, and one
            // check would run this logic several times.
            this.platformComboCheckBox.ItemCheckChanged += new ComboCheckBox.ItemCheckChangedEventHandler(this.platformComboCheckBox_ItemCheckChanged);
        }

        //平台下拉框勾选事件
        private void platformComboCheckBox_ItemCheckChanged(object sender, ItemCheckChangedEventArgs e)
        {
            // Only a newly checked item is handled; unchecking an item changes nothing else.
            if (e.NewValue == true)
            {
                // When the control's SelectedText reads "url", item 0 becomes the only checked
                // item. Any other check clears item 0, so after this handler item 0 is not left
                // checked together with other items.
                if (this.platformComboCheckBox.SelectedText.ToString() == "url")
                {
                    //只保留第一项勾选
                    this.platformComboCheckBox.UnCheckAll();
                    this.platformComboCheckBox.SetCheckBoxState(0, true);
                    this.platformComboCheckBox.DroppedDown = false;
                }
                else
                {
                    //取消第一项勾选
                    this.platformComboCheckBox.SetCheckBoxState(0, false);
                }
            }
        }

        #region 列表创建

        //加载列表数据(后台查询后绑定)
        private void LoadGridData()
        {
            // Controls are disabled and the wait cursor is shown before the worker starts, so no
            // second query can be launched from the form while QueryGridData runs.
            this.SetControlsEnabled(false);
            this.linkGridView.UseWaitCursor = true;
            // QueryGridData is the background step and BindGridData the follow-up step, with
            // linkGridView passed to the helper as its control argument.
            CommHelper.ThreadRun(new AsyncMethodInvokeHelper(new MethodInvoker(this.QueryGridData), new MethodInvoker(this.BindGridData), this.linkGridView));
        }

        /// <summary>
        /// 加载列表数据
        /// </summary>
        private void Load_Data()
        {
            string errMsg = string.Empty;
            // The first delegate fetches and the second post-processes. They hand data over
            // through the mySiteList field, not through parameters.
            CommHelper.ThreadRun(new AsyncMethodInvokeHelper(delegate()
            {
                // The lock on this orders the fetch against other code that locks the same control
                // instance. The second delegate reads and rewrites mySiteList without taking this
                // lock.
                lock (this)
                {
                    //获取我的网站列表数据
                    this.mySiteList = LinkExchangeCenterHelper.linkExchangeService.LinkMySiteUrlList();
                    return;
                }
            }, delegate()
            {
                // The fetched list is set aside and mySiteList is rebuilt from it, so a null fetch
                // leaves an empty list instead of null.
                List<LinkMySiteUrlListResponseInfo> tempListSite = this.mySiteList;
                this.mySiteList = new List<LinkMySiteUrlListResponseInfo>();
                if (tempListSite != null)
                {
                    // Example: fetched site Ids 3, 0, 5 and linkList Ids 5, 7 leave linkList with
                    // 7 and mySiteList with sites 3 and 0. Site 5 matched, so it is dropped from
                    // both lists.
                    for (int i = 0; i < tempListSite.Count; i++)
                    {
                        bool flag = true;
                        // linkList is scanned from the start for every site, so the matching costs
                        // up to sites × links comparisons.
                        for (int j = 0; j < this.linkList.Count; j++)
                        {
                            // A site with Id 0 or below never matches, so it is always kept.
                            if (tempListSite[i].Id > 0 && this.linkList[j].Id == tempListSite[i].Id)
                            {
                                flag = false;
                                // Removing inside the loop works because the loop breaks straight
                                // after. Only the first link with a matching Id is removed, so
                                // later duplicates of that Id stay in linkList.
                                this.linkList.RemoveAt(j);
                                break;
                            }
                        }
                        // A site is kept only when no link in linkList carried its Id.
                        if (flag)
                            this.mySiteList.Add(tempListSite[i]);
                    }
                }
            }, this));
        }

        #endregion

        /// <summary>
        /// 查询条件解析
        /// </summary>
        /// <param name="isSitePage">是否是首页("1"表示是)</param>
        private void SearchLinks(string isSitePage)
        {
            // The value is read on the UI thread before the worker starts. The cast requires
            // SelectedValue to be a string or null; any other type throws InvalidCastException.
            string linkType = (string)this.linkTypeComboBox.SelectedValue;
            // BindSearchResult takes the same follow-up slot that BindGridData and the
            // post-processing delegate of Load_Data fill.
            CommHelper.ThreadRun(new WinCommon.FormHelper.AsyncMethodInvokeHelper(delegate()
            {
            }, new MethodInvoker(this.BindSearchResult), this));
        }
    }
}
