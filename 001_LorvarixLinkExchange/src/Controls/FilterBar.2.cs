/*
 * A WinForms filter bar that combines a keyword box, a site-type list, a site list and a refresh
 * button, and reports user actions as events. The constructor binds the fixed site-type items and
 * the refresh images. Callers fill the site list through BindComboBoxData and read or set the
 * selections through the properties. Each event is raised with a null sender and only when it has
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using CCWin.SkinClass;
using CCWin.SkinControl;
using SkinResource;
using Lorvarix.Utility;

namespace Lorvarix.LinkExchange.Controls
{
    public class FilterBar : UserControl
    {
        #region - 成员变量区 -
        /// <summary>
        /// The fixed site-type choices. SiteType reads its result from this list by index, so their
        /// order must match the order shown in cboSiteType.
        /// </summary>
        private IList<ComboBoxData<SiteTypeEnum>> mSiteTypeItems = new ComboBoxData<SiteTypeEnum>[]
        {
            new ComboBoxData<SiteTypeEnum>("不限", SiteTypeEnum.NotLimited),
            new ComboBoxData<SiteTypeEnum>("域名", SiteTypeEnum.Domain),
            new ComboBoxData<SiteTypeEnum>("专题", SiteTypeEnum.Subject),
        };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.ComboBox cboSiteType;
        private System.Windows.Forms.ComboBox cboSite;
        private CCWin.SkinControl.SkinButton btnRefresh;
        private System.Windows.Forms.Label lblLabelText;
        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.Label lblHidden;
        private System.Windows.Forms.Label lblLeftSpace;
        private System.Windows.Forms.Label lblRightSpace;
        /// <summary>
        /// Kept apart from the combo boxes' Visible values so that either Hide setter can decide
        /// the label's visibility from both flags.
        /// </summary>
        private bool mClassListHidden;
        private bool mSiteListHidden;
        #endregion

        #region - 事件定义区 -
        /// <summary>
        /// Raised from txtKeyword_KeyPress when Enter is pressed, carrying the text box contents.
        /// </summary>
        [Category("自定义事件")]
        [Description("输入关键词并回车时发生。")]
        public event KeywordSearchHandler KeywordSearch;

        /// <summary>
        /// Raised with both a null sender and null event data, so handlers must not read either
        /// argument.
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

        #region - 构造函数区 -

       /// <summary>
       /// 构造函数。
       /// </summary>
        public FilterBar()
        {
            // Must run first, because the code below uses btnRefresh and cboSiteType, which it
            // creates.
            InitializeComponent();
           
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(24, 24);
            imageList.TransparentColor = Color.Transparent;
            // AddStrip cuts the strip into 24x24 frames, so indices 0, 1 and 2 below are its first
            // three frames, used for the normal, hover and pressed states.
            imageList.Images.AddStrip(SkinResource.LinkExchange.refresh);
            try
            {
                btnRefresh.NormlBack = imageList.Images[0];
                btnRefresh.MouseBack = imageList.Images[1];
                btnRefresh.DownBack = imageList.Images[2];
            }
            finally
            {
                // Runs whether or not the assignments succeed.
                if(imageList != null) imageList.Dispose();
            }
            // The helper takes the value member before the display member, the same order that
            // BindComboBoxData uses.
            BindControlHelper.BindComboxBox(cboSiteType, mSiteTypeItems, "Value", "Name");
            // Attached after binding, so the initial binding cannot raise SiteTypeSelected.
            cboSiteType.SelectedIndexChanged += new EventHandler(cboSiteType_SelectedIndexChanged);
        }

        #endregion

        #region - 成员方法区 -
        
        /// <summary>
        /// 绑定combox组件的数据。
        /// </summary>
        /// <typeparam name="T">要绑定的数据源的成员类型。</typeparam>
        /// <param name="listObject">单例列表</param>
        /// <param name="displayMember">绑定显示属性名称</param>
        /// <param name="valueMember">绑定值属性名称</param>
        public void BindComboBoxData<T>(IList<T> listObject, string displayMember
            , string valueMember)
        {
            // Detaching first means rebinding the list raises no SiteSelected. Only later user or
            // code selections do.
            cboSite.SelectedIndexChanged -= new EventHandler(cboSite_SelectedIndexChanged);
            BindControlHelper.BindComboxBox(cboSite, listObject, valueMember, displayMember);
            cboSite.SelectedIndexChanged += new EventHandler(cboSite_SelectedIndexChanged);
        }

        #endregion

        #region - 属性定义区 -

        /// <summary>
        /// 关键词
        /// </summary>
        [Description("关键词")]
        public string Keyword
        {
            get{ return txtKeyword.Text; }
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
                // Maps the selection to a value from mSiteTypeItems. With 3 items, index 1 gives
                // Domain, index -1 (no selection) falls back to the first item, NotLimited, and
                // any index above 2 gives the last item.
                return this.cboSiteType.SelectedIndex <=
                    this.mSiteTypeItems.Count - 1
                       ? (this.cboSiteType.SelectedIndex >= 0
                           ? this.mSiteTypeItems[this.cboSiteType.SelectedIndex].Value
                           : this.mSiteTypeItems[0].Value)
                       : this.mSiteTypeItems[this.mSiteTypeItems.Count - 1].Value;
            }
        }

        /// <summary>
        /// 选中的类型索引项
        /// </summary>
        [Description("选中的类型索引项")]
        public int SelectedSiteTypeIndex
        {
            get{ return this.cboSiteType.SelectedIndex; }
            set
            {
                // An empty list forces -1, which clears the selection. An index past the end wraps
                // to 0, so with 3 items a value of 5 selects index 0. Other values pass through
                // unchanged.
                if (this.cboSiteType.Items.Count == 0)
                {
                    value = -1;
                }
                else if (value > this.cboSiteType.Items.Count - 1)
                {
                    value = 0;
                }
                this.cboSiteType.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 选中的网站/栏目索引项
        /// </summary>
        [Description("选中的网站/栏目索引项")]
        public int SelectedSiteIndex
        {
            get{ return this.cboSite.SelectedIndex; }
            set
            {
                // Same clamping as SelectedSiteTypeIndex, applied to the site list. With 4 sites,
                // a value of 4 selects index 0.
                if (this.cboSite.Items.Count == 0)
                {
                    value = -1;
                }
                else if (value > this.cboSite.Items.Count - 1)
                {
                    value = 0;
                }
                this.cboSite.SelectedIndex = value;
            }
        }
        
        /// <summary>
        /// 选中的网站/栏目文本
        /// </summary>
        [Description("选中的网站/栏目文本")]
        public string SelectedSiteText
        {
            get{ return this.cboSite.Text; }
        }

        /// <summary>
        /// 分类提示文本
        /// </summary>
        [Description("分类提示文本")]
        [DefaultValue("选择网站：")]
        public string LabelText
        {
            get{ return this.lblLabelText.Text; }
            set { this.lblLabelText.Text = value; }
        }

        /// <summary>
        /// 隐藏站点分类
        /// </summary>
        [Description("隐藏站点分类"), DefaultValue(false)]
        public bool HideClassList
        {
            get{ return !this.cboSiteType.Visible; }
            set 
            {
                this.mClassListHidden = value;
                this.cboSiteType.Visible = !value;
                // The label stays visible while either list is shown and hides only when both are
                // hidden.
                this.lblLabelText.Visible = !this.mSiteListHidden || !this.mClassListHidden;
            }
        }

        /// <summary>
        /// 隐藏站点列表
        /// </summary>
        [Description("隐藏站点列表"), DefaultValue(false)]
        public bool HideSiteList
        {
            get { return !this.cboSite.Visible; }
            set 
            { 
                this.mSiteListHidden = value;
                this.cboSite.Visible = !value;
                this.lblLabelText.Visible = !this.mSiteListHidden || !this.mClassListHidden;
            }
        }

        #endregion

        #region - 事件处理区 -

        private void txtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return produced by the Enter key.
            if (e.KeyChar == 13 &&  KeywordSearch != null)
            {
                KeywordSearch(null, new KeywordSearchEventArgs { Keyword = txtKeyword.Text });
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (RefreshData != null)
            {
                RefreshData(null, null);
            }
        }

        private void cboSiteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SiteTypeSelected != null)
            {
                // Reports the value resolved by SiteType rather than the raw index, so an
                // out-of-range index still yields a valid enum value.
                SiteTypeSelected(null, new SiteTypeSelectedEventArgs { SiteType = SiteType });
            }
        }

        private void cboSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SiteSelected != null)
            {
                SiteSelected(null, new SiteSelectedEventArgs { SelectedIndex = cboSite.SelectedIndex });
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region - 组件设计器生成的代码 -

        /// <summary>
        /// Docking follows reverse add order. On the left, lblKeyword takes 0 to 60, txtKeyword 60
        /// to 160 and lblLeftSpace 160 to 168. From the right edge at 586, cboSite takes 336 to
        /// 586, then lblRightSpace 332, cboSiteType 262, lblLabelText 192 and btnRefresh 168.
        /// Reordering the Controls.Add calls changes this layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLabelText = new System.Windows.Forms.Label();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.lblHidden = new System.Windows.Forms.Label();
            this.lblLeftSpace = new System.Windows.Forms.Label();
            this.btnRefresh = new CCWin.SkinControl.SkinButton();
            this.cboSiteType = new System.Windows.Forms.ComboBox();
            this.cboSite = new System.Windows.Forms.ComboBox();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.lblRightSpace = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLabelText
            // 
            this.lblLabelText.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLabelText.Location = new System.Drawing.Point(192, 0);
            this.lblLabelText.Name = "lblLabelText";
            this.lblLabelText.Size = new System.Drawing.Size(70, 24);
            this.lblLabelText.TabIndex = 3;
            this.lblLabelText.Text = "选择网站：";
            this.lblLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // lblHidden
            // 
            this.lblHidden.Location = new System.Drawing.Point(0, 0);
            this.lblHidden.Name = "lblHidden";
            this.lblHidden.Size = new System.Drawing.Size(0, 24);
            this.lblHidden.TabIndex = 6;
            this.lblHidden.Text = "选择网站：";
            this.lblHidden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLeftSpace
            // 
            this.lblLeftSpace.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeftSpace.Location = new System.Drawing.Point(160, 0);
            this.lblLeftSpace.Name = "lblLeftSpace";
            this.lblLeftSpace.Size = new System.Drawing.Size(8, 24);
            this.lblLeftSpace.TabIndex = 7;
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
            // cboSiteType
            // 
            this.cboSiteType.Dock = System.Windows.Forms.DockStyle.Right;
            this.cboSiteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSiteType.Location = new System.Drawing.Point(262, 0);
            this.cboSiteType.Name = "cboSiteType";
            this.cboSiteType.Size = new System.Drawing.Size(70, 20);
            this.cboSiteType.TabIndex = 0;
            // 
            // cboSite
            // 
            this.cboSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.cboSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSite.DropDownWidth = 300;
            this.cboSite.Location = new System.Drawing.Point(336, 0);
            this.cboSite.Name = "cboSite";
            this.cboSite.Size = new System.Drawing.Size(250, 20);
            this.cboSite.TabIndex = 1;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtKeyword.Location = new System.Drawing.Point(60, 0);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(100, 21);
            this.txtKeyword.TabIndex = 5;
            this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyword_KeyPress);
            // 
            // lblRightSpace
            // 
            this.lblRightSpace.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblRightSpace.Location = new System.Drawing.Point(332, 0);
            this.lblRightSpace.Name = "lblRightSpace";
            this.lblRightSpace.Size = new System.Drawing.Size(4, 24);
            this.lblRightSpace.TabIndex = 8;
            // 
            // FilterBar
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblLabelText);
            this.Controls.Add(this.cboSiteType);
            this.Controls.Add(this.lblRightSpace);
            this.Controls.Add(this.lblLeftSpace);
            this.Controls.Add(this.cboSite);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.lblHidden);
            this.Name = "FilterBar";
            this.Size = new System.Drawing.Size(586, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
