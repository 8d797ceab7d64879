/*
 * Lays out a keyword box, a refresh button, a site-type drop-down filled from the fixed grpClass
 * list, and a site drop-down that the host fills through BindComboBoxData. Each user action
 * becomes an event raised with a null sender: Enter in the keyword box, a refresh click, or a
 * change in either selection. The constructor must run InitializeComponent before
 * InitializeButtons and the type binding, because both use controls it creates. The index setters
 * clamp values before assigning them, and the two Hide flags keep the shared label shown while at
 * least one list is visible.
 */
using Lorvarix.LinkExchange.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Controls
{
    /// <summary>
    /// 过滤条：设置关键词、按域名/专题/站点类型查询的过滤条。
    /// </summary>
    public class FilterBar : UserControl
    {
        #region 事件

        /// <summary>
        /// 输入关键词并回车时发生。
        /// </summary>
        [Category("自定义事件")]
        [Description("输入关键词并回车时发生。")]
        public event KeywordSearchHandler KeywordSearch;

        /// <summary>
        /// 点击刷新按钮时发生。
        /// </summary>
        [Category("自定义事件")]
        [Description("点击刷新按钮时发生。")]
        public event EventHandler RefreshData;

        /// <summary>
        /// 选择域名/专题后发生。
        /// </summary>
        [Category("自定义事件")]
        [Description("选择域名/专题后发生。")]
        public event SiteSelectedHandler SiteSelected;

        /// <summary>
        /// 选择站点类型后发生。
        /// </summary>
        [Category("自定义事件")]
        [Description("选择站点类型后发生。")]
        public event SiteTypeSelectedHandler SiteTypeSelected;

        #endregion

        #region 属性

        /// <summary>
        /// 关键词
        /// </summary>
        [Description("关键词")]
        public string Keyword
        {
            get { return txtKeyword.Text; }
            set { txtKeyword.Text = value; }
        }

        /// <summary>
        /// 站点类型
        /// </summary>
        [Description("站点类型")]
        public SiteTypeEnum SiteType
        {
            get
            {
                // An index past the end of grpClass falls back to the last entry: with three
                // entries, index 5 returns grpClass[2], Subject. No selection (-1) returns
                // grpClass[0], NotLimited.
                if (cbxSiteType.SelectedIndex > grpClass.Count - 1)
                    return grpClass[grpClass.Count - 1].Value;

                return (cbxSiteType.SelectedIndex < 0) ? grpClass[0].Value : grpClass[cbxSiteType.SelectedIndex].Value;
            }
        }

        /// <summary>
        /// 选中的类型索引项
        /// </summary>
        [Description("选中的类型索引项")]
        public int SelectedSiteTypeIndex
        {
            get { return cbxSiteType.SelectedIndex; }
            set
            {
                // An empty list forces -1, meaning no selection. A value at or past Count wraps to
                // 0: with 3 items, 3 becomes 0. Values from -1 to Count-1 pass through unchanged.
                if (cbxSiteType.Items.Count == 0)
                    value = -1;
                else if (value >= cbxSiteType.Items.Count)
                    value = 0;

                // Assigning a different index raises SelectedIndexChanged, so this setter can also
                // fire SiteTypeSelected.
                cbxSiteType.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 选中的网站/栏目索引项
        /// </summary>
        [Description("选中的网站/栏目索引项")]
        public int SelectedSiteIndex
        {
            get { return cbxSite.SelectedIndex; }
            set
            {
                // Uses the same clamping rule as SelectedSiteIndexType's setter, but on the
                // host-bound site list: with no items the value becomes -1, and a value at or past
                // Count becomes 0.
                if (cbxSite.Items.Count == 0)
                    value = -1;
                else if (value >= cbxSite.Items.Count)
                    value = 0;

                // SiteSelected can fire here only after BindComboBoxData has attached the handler;
                // before that, changing the index raises no event.
                cbxSite.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 选中的网站/栏目文本
        /// </summary>
        [Description("选中的网站/栏目文本")]
        public string SelectedSiteText
        {
            // With DropDownList style this is the display text of the selected item, or empty when
            // nothing is selected.
            get { return cbxSite.Text; }
        }

        /// <summary>
        /// 分类提示文本
        /// </summary>
        [Description("分类提示文本")]
        [DefaultValue("站点分类：")]
        public string LabelText
        {
            get { return lblSearch.Text; }
            set { lblSearch.Text = value; }
        }

        /// <summary>
        /// 隐藏站点分类
        /// </summary>
        [Description("隐藏站点分类")]
        [DefaultValue(false)]
        public bool HideClassList
        {
            get { return !cbxSiteType.Visible; }
            set
            {
                classListHidden = value;
                cbxSiteType.Visible = !value;
                // The label is shared by both lists, so it stays visible while either one shows
                // and hides only when both are hidden. The flags are read rather than Visible,
                // which is false for both lists while the parent form is not yet shown.
                lblSearch.Visible = !siteListHidden || !classListHidden;
            }
        }

        /// <summary>
        /// 隐藏站点列表
        /// </summary>
        [Description("隐藏站点列表")]
        [DefaultValue(false)]
        public bool HideSiteList
        {
            get { return !cbxSite.Visible; }
            set
            {
                siteListHidden = value;
                cbxSite.Visible = !value;
                // Recomputed the same way as in HideClassList, so the two flags can be set in
                // either order.
                lblSearch.Visible = !siteListHidden || !classListHidden;
            }
        }

        #endregion

        #region 构造/析构

        public FilterBar()
        {
            InitializeComponent();
            // Needs btnRefresh, which InitializeComponent has just created.
            InitializeButtons();

            // 绑定站点类型下拉框数据...
            BindControlHelper.BindComboxBox<ComboBoxData<SiteTypeEnum>>(cbxSiteType,
                grpClass, "Value", "Text");
            // Attached after binding, so the selection that binding sets raises no
            // SiteTypeSelected.
            cbxSiteType.SelectedIndexChanged += cbxSiteType_SelectedIndexChanged;
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 绑定站点下拉列表
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="listObject">List T Object</param>
        /// <param name="displayMember">Display Member</param>
        /// <param name="valueMember">Value Member</param>
        public void BindComboBoxData<T>(IList<T> listObject, string displayMember, string valueMember)
        {
            // The handler is detached while the data source is replaced, so the index changes
            // caused by rebinding raise no SiteSelected. It is reattached afterwards, and this is
            // the only place it is attached at all.
            cbxSite.SelectedIndexChanged -= cbxSite_SelectedIndexChanged;
            // valueMember is passed before displayMember to match the helper's parameter order, as
            // the constructor's ("Value", "Text") call also does.
            BindControlHelper.BindComboxBox<T>(cbxSite, listObject, valueMember, displayMember);
            cbxSite.SelectedIndexChanged += cbxSite_SelectedIndexChanged;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化按钮组
        /// </summary>
        private void InitializeButtons()
        {
            // AddStrip cuts the refresh strip into 24x24 frames, so the strip must hold at least
            // three frames, 72 px wide. Frame 0 is the normal image, 1 is the hover image and 2 is
            // the pressed image.
            using (ImageList il = new ImageList())
            {
                il.ColorDepth = ColorDepth.Depth32Bit;
                il.ImageSize = new System.Drawing.Size(24, 24);
                il.TransparentColor = System.Drawing.Color.Transparent;
                il.Images.AddStrip(SkinResource.LinkExchange.refresh);

                btnRefresh.MouseBack = il.Images[1];
                btnRefresh.NormlBack = il.Images[0];
                btnRefresh.DownBack = il.Images[2];
            }
        }

        #region 事件响应

        /// <summary>
        /// 响应文本框的键盘按下事件
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Data</param>
        private void txtDomain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)13 is the carriage return that Enter produces. The keyword sent is the raw box
            // text, which may be empty.
            if (e.KeyChar == (char)13 && KeywordSearch != null)
            {
                // The sender is always null, so handlers must not rely on it to identify the bar.
                KeywordSearch(null, new KeywordSearchEventArgs() { Keyword = txtKeyword.Text });
            }
        }

        /// <summary>
        /// 响应刷新事件
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Data</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (RefreshData != null)
            {
                // Both arguments are null, so handlers must not read sender or e.
                RefreshData(null, null);
            }
        }

        /// <summary>
        /// 站点类型选项变更事件
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Data</param>
        private void cbxSiteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SiteTypeSelected != null && cbxSiteType.SelectedIndex >= 0)
            {
                var eventArgs = new SiteTypeSelectedEventArgs();
                // The value comes from grpClass at the combo's index, which relies on the combo
                // items being in grpClass order as bound in the constructor.
                eventArgs.SiteType = grpClass[cbxSiteType.SelectedIndex].Value;
                SiteTypeSelected(null, eventArgs);
            }
        }

        /// <summary>
        /// 下拉列表索引变更事件
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Data</param>
        private void cbxSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SiteSelected != null)
            {
                var eventArgs = new SiteSelectedEventArgs();
                // Only the index is sent; the host maps it back to the list it passed to
                // BindComboBoxData.
                eventArgs.SelectedIndex = cbxSite.SelectedIndex;
                SiteSelected(null, eventArgs);
            }
        }

        #endregion

        #region 析构方法

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls held in Controls.
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Visual Studio 生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRefresh = new CCWin.SkinControl.SkinButton();
            this.cbxSiteType = new System.Windows.Forms.ComboBox();
            this.cbxSite = new System.Windows.Forms.ComboBox();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSearch.Location = new System.Drawing.Point(192, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(70, 24);
            this.lblSearch.TabIndex = 3;
            this.lblSearch.Text = "站点分类：";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKeyword
            // 
            this.lblKeyword.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKeyword.Location = new System.Drawing.Point(0, 0);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(60, 24);
            this.lblKeyword.TabIndex = 4;
            this.lblKeyword.Text = "关键词：";
            this.lblKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 24);
            this.label2.TabIndex = 6;
            this.label2.Text = "站点分类：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(160, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(8, 24);
            this.label4.TabIndex = 7;
            // 
            // btnRefresh
            // 
            this.btnRefresh.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefresh.DownBack = null;
            this.btnRefresh.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRefresh.Location = new System.Drawing.Point(168, 0);
            this.btnRefresh.MouseBack = null;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NormlBack = null;
            this.btnRefresh.Size = new System.Drawing.Size(24, 24);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbxSiteType
            // 
            this.cbxSiteType.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbxSiteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSiteType.Location = new System.Drawing.Point(262, 0);
            this.cbxSiteType.Name = "cbxSiteType";
            this.cbxSiteType.Size = new System.Drawing.Size(70, 20);
            this.cbxSiteType.TabIndex = 0;
            // 
            // cbxSite
            // 
            this.cbxSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbxSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSite.DropDownWidth = 300;
            this.cbxSite.Location = new System.Drawing.Point(336, 0);
            this.cbxSite.Name = "cbxSite";
            this.cbxSite.Size = new System.Drawing.Size(250, 20);
            this.cbxSite.TabIndex = 1;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtKeyword.Location = new System.Drawing.Point(60, 0);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(100, 21);
            this.txtKeyword.TabIndex = 5;
            this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDomain_KeyPress);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(332, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(4, 24);
            this.label1.TabIndex = 8;
            // 
            // FilterBar
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.cbxSiteType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxSite);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.label2);
            this.Name = "FilterBar";
            this.Size = new System.Drawing.Size(586, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Fixed order: item i of cbxSiteType corresponds to grpClass[i], which the SiteType getter
        /// and the type-change handler both rely on.
        /// </summary>
        private IList<ComboBoxData<SiteTypeEnum>> grpClass = new ComboBoxData<SiteTypeEnum>[]
        {
            new ComboBoxData<SiteTypeEnum>("不限", SiteTypeEnum.NotLimited),
            new ComboBoxData<SiteTypeEnum>("域名", SiteTypeEnum.Domain),
            new ComboBoxData<SiteTypeEnum>("专题", SiteTypeEnum.Subject)
        };
        
        private IContainer components;

        private TextBox txtKeyword;
        private ComboBox cbxSiteType;
        /// <summary>
        /// Its items come only from BindComboBoxData; until that is called the list is empty and
        /// SelectedSiteIndex stays -1.
        /// </summary>
        private ComboBox cbxSite;
        private Label label1;
        private CCWin.SkinControl.SkinButton btnRefresh;
        /// <summary>
        /// The label shared by both lists, whose visibility the two Hide properties manage.
        /// </summary>
        private Label lblSearch;
        private Label lblKeyword;
        private Label label2;
        private Label label4;
        private bool classListHidden;
        private bool siteListHidden;
    }
}
