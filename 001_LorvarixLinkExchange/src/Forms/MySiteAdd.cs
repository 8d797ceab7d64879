/*
 * Sets up a dialog that is in add mode when SiteUrl is empty and in edit or view mode otherwise,
 * with IsSitePage choosing site wording or link wording for the title, submit button, group box
 * and labels. The caller sets these properties before showing the form, because the Load handler
 * reads them only once. In edit or view mode, the Load handler starts a background fetch.
 * GetSiteInfo posts the site URL and the member token, stores the reply in siteResponse, and
 * passes it to ShowSiteInfo when the reply is usable.
 */
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.SEO.CustomControl;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.CustomControl.DataGridView;
using System;
using System.Collections.Generic;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCWin.CCSkinMain
    {
        #region 字段

        public bool IsUpdate;
        /// <summary>
        /// Starts as an empty response and is overwritten by the background fetch. If the request
        /// throws, the earlier value stays and decides whether anything is shown.
        /// </summary>
        private LinkMySiteResponseInfo siteResponse = new LinkMySiteResponseInfo();
        public List<LinkAddSitePageInfo> LinkAddSitePageList = new List<LinkAddSitePageInfo>();
        private List<LinkBaseResponseInfo> baseResponseList = new List<LinkBaseResponseInfo>();
        private List<string> itemList = new List<string>();
        private List<string> valueList = new List<string>();

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private Label label1;
        private TextBox txtSiteUrl;
        private Label label2;
        private TextBox textBox1;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBox2;
        private Label label6;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private FlowLayoutPanel flowLayoutPanel1;
        private CCWin.SkinControl.SkinButton skinButton4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private CustomDataGridViewLinkColumn customDataGridViewLinkColumn1;
        private GroupBox groupBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox textBox3;
        private Label label11;
        private TextBox textBox4;
        private Label label12;
        private TextBox textBox5;
        private Label label13;
        private TextBox textBox6;
        private Label label14;
        private Label label15;
        private Label label16;
        private CCWin.SkinControl.SkinButton skinButton2;
        private Label label17;
        private GroupBox groupBox3;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private Label label18;
        private Label label19;
        private TextBox textBox7;
        private Label label20;
        private TextBox textBox8;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private CCWin.SkinControl.SkinButton skinButton3;
        private Label label25;
        private ComboBox comboBox7;
        private CCWin.SkinControl.SkinButton btnCheck;
        private CCWin.SkinToolTip skinToolTip1;
        private CustomLinkLabel customLinkLabel1;
        private CustomLinkLabel customLinkLabel2;
        private Label label26;
        private Panel panel1;

        #endregion

        #region 构造函数

        /// <summary>
        /// InitializeComponent must run first because the skin calls below style button fields that
        /// it creates. Only skinButton4 gets the secondary base and border colors.
        /// </summary>
        public MySiteAdd()
        {
            InitializeComponent();
            this.SetSkin();
            SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { btnSubmit, btnCheck, skinButton1, skinButton2, skinButton3 });
            SkinHelper.SetButtonSkin(GetSecondaryButtonBaseColor(), GetSecondaryButtonBorderColor(),
                                     new CCWin.SkinControl.SkinButton[] { skinButton4 });
        }

        #endregion

        #region 属性

        /// <summary>
        /// When true, the form is labelled as a site form and hides label4 and comboBox1. When
        /// false, it uses link wording.
        /// </summary>
        public bool IsSitePage { get; set; }

        /// <summary>
        /// A null or whitespace value selects add mode in the Load handler. Any other value selects
        /// edit or view mode and is the URL sent when fetching.
        /// </summary>
        public string SiteUrl { get; set; }

        public string SiteName { get; set; }

        #endregion

        #region 页面加载事件

        private void MySiteAdd_Load(object e, EventArgs g)
        {
            BindAllData();
            BeginLoadLinkSiteType();
            BeginLoadSiteLevel();

            if (string.IsNullOrWhiteSpace(SiteUrl))
            {
                string title = IsSitePage ? "添加站点" : "TitleAdd";
                btnSubmit.Text = title;
                this.Text = title;
            }
            else
            {
                btnCheck.Visible = false;
                txtSiteUrl.Text = SiteUrl;
                string title = IsSitePage ? "修改站点" : "查看链接";
                btnSubmit.Text = title;
                this.Text = title;
                // The fetch runs asynchronously, so UpdateControlState on the next line runs
                // before the response has arrived.
                LoadSiteInfo();
                UpdateControlState();
            }

            if (IsSitePage)
            {
                label4.Visible = false;
                comboBox1.Visible = false;
                groupBox1.Text = "基本信息";
                label1.Text = "Label1Site";
                label2.Text = "Label2Site";
                // Replace changes every occurrence of the token and leaves the text unchanged when
                // the token is absent.
                customLinkLabel2.Text = customLinkLabel2.Text.Replace("LinkOld", "LinkNew");
                customLinkLabel1.Text = customLinkLabel1.Text.Replace("LinkOld", "LinkNew");
            }
            else
            {
                groupBox1.Text = "广告类型：";
                label1.Text = "Label1Link";
                label2.Text = "Label2Link";
            }
        }
        #endregion

        #region 加载站点

        private void LoadSiteInfo()
        {
            // Submit is disabled before the fetch begins. BeginInvoke on the delegate runs
            // GetSiteInfo on a thread-pool thread, so the Load handler returns without waiting.
            btnSubmit.Enabled = false;
            new GetSiteInfoHandler(GetSiteInfo).BeginInvoke(null, null);
        }

        private void GetSiteInfo()
        {
            string error = string.Empty;
            try
            {
                // This call blocks the pool thread rather than the UI. A failure is caught and
                // turned into an error message instead of ending the thread.
                siteResponse = LinkSiteApi.MySite(new MySiteRequestInfo { SiteUrl = SiteUrl, UserID = LoginInfo.CurrentUser.UserID });
            }
            catch (Exception ex)
            {
                error = "添加站点失败-" + ex.Message;
            }

            // If the form's window handle was never created or has been destroyed, for example
            // because the dialog closed while waiting, the result is dropped.
            if (!IsHandleCreated)
            {
                return;
            }
            // A null reply, or one with a blank SiteUrl, is dropped unless the request failed, in
            // which case the error message is always passed on.
            if (string.IsNullOrEmpty(error) && (siteResponse == null || string.IsNullOrWhiteSpace(siteResponse.SiteUrl)))
            {
                return;
            }
            BindData(siteResponse, error);
        }
        #endregion

    }
}
