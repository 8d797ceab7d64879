/*
 * A WinForms dialog that lets the logged-in user request a link exchange between one of their own
 * sites and a target site. On load it shows a loading indicator and passes the pair
 * InvokeMethod_CommonExchangeDataAndForbidden / InvokeMethod_ForbiddenWords to
 * AsyncMethodInvokeHelper. Picking a site in cmbMySite starts a keyword request through
 * MyRequestObj. The Apply button packs the target site from response, the chosen keyword from
 * keyWordResponse and the chosen own site from urlsList into MyRequestApplyExchangeObj and runs it
 * the same way. Changing cmbFilter reloads exchange history with RequestInfo.UseFilter set from
 * the filter text.
 */
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Biz;
using Lorvarix.LinkExchange.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class frmApplyForExchange : CCWin.CCSkinMain
    {

        /// <summary>
        /// Target site data. The link handlers read SiteUrl and Remark from it, and the apply path
        /// reads SiteUrl and SiteId, so it must be set before any of them run.
        /// </summary>
        private LinkApplySiteResponseInfo response = null;

        /// <summary>
        /// KeyWords here is indexed by cmbKeyWord.SelectedIndex, so its order must match the
        /// keyword combo's items.
        /// </summary>
        private LinkMySiteKeyWordsResponseInfo keyWordResponse = null;

        /// <summary>
        /// Indexed by cmbMySite.SelectedIndex in both the keyword and apply paths, so its order
        /// must match the site combo's items.
        /// </summary>
        private List<LinkApplySite_MySiteUrl> urlsList = new List<LinkApplySite_MySiteUrl>();

        /// <summary>
        /// 由弹出窗口传递过来的最小交换数据
        /// </summary>
        public LinkApplySiteRequestInfo RequestInfo { get; set; }

        public string SelectedUrl = string.Empty;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbMySite;
        private CCWin.SkinControl.SkinButton btnApply;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmbKeyWord;
        private CCWin.SkinControl.SkinButton btnClose;
        private CNPOPSOFT.Controls.LoadingCircle loadingCircle;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private CCWin.SkinToolTip skinToolTip;

        public frmApplyForExchange()
        {
            InitializeComponent();    
            SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { btnApply, btnClose });
            // Starts with an empty request so LoadData and ReloadExchangeData can set UseFilter
            // without a null check. A caller may still replace it before the form loads.
            this.RequestInfo = new LinkApplySiteRequestInfo();
        }

        private void frmApplyForExchange_Load(object sender, EventArgs e)
        {
            // The handler is detached while the default text is assigned, so that assignment
            // cannot fire ReloadExchangeData before LoadData runs. It is then reattached.
            this.cmbFilter.SelectedIndexChanged -= new EventHandler(cmbFilter_SelectedIndexChanged);
            this.cmbFilter.Text = CCWin.SkinControl.Localization.GetString("4f91s9");
            this.cmbFilter.SelectedIndexChanged += new EventHandler(cmbFilter_SelectedIndexChanged);
            LoadData();
        }

        private void LoadData()
        {
            this.loadingCircle.Show();

            // The first load is always unfiltered, whatever the filter combo shows.
            this.RequestInfo.UseFilter = false;

            // The first delegate is the request and the second handles its result. The keyword and
            // apply paths use the same pairing with their state objects.
            new AsyncMethodInvokeHelper(InvokeMethod_CommonExchangeDataAndForbidden, InvokeMethod_ForbiddenWords, this).Start();
        }

        /// <summary>
        /// 根据一级行业类别获取同一级的行业类别id
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        private string GetBigCategory(int typeid, string typeName)
        {
            // A positive id is joined to the name, so 12 and "News" give "12News". Zero or a
            // negative id gives the same localized default text used by the filter combo.
            if (typeid > 0) return string.Concat(typeid, typeName);
            else return CCWin.SkinControl.Localization.GetString("4f91s9");
        }

        /// <summary>
        /// 获取一级行业类别的集合
        /// </summary>
        /// <param name="siteTypeCode"></param>
        /// <returns></returns>
        private string GetBigCategoryList(string siteTypeCode)
        {
            // Empty input returns the localized default text without touching the DAL.
            if (siteTypeCode.IsEmpty()) return CCWin.SkinControl.Localization.GetString("4f91s9");

            string[] sarray = siteTypeCode.Split(new char[] { ',' });
            // The site type list is fetched through the DAL on each call.
            List<LinkBaseResponseInfo> siteTypeList = new LinkBaseInfoDAL().GetLinkSiteTypeList();

            for (int i = 0; i < sarray.Length; i++)
            {
                siteTypeList.Exists(new Predicate<LinkBaseResponseInfo>(delegate(LinkBaseResponseInfo x) { return x.TypeCode == sarray[i]; }));
            }

            // Returns the comma-split segments rejoined with commas, so "a,b" comes back as "a,b".
            return sarray.Join(",");
        }

        private void linkLabelSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the target URL with the shell's default handler.
            Process.Start(this.response.SiteUrl);
        }

        private void linkLabelRemark_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The remark box is owned by this form, so it stays on top of the dialog.
            MessageBox.Show(this, this.response.Remark, CCWin.SkinControl.Localization.GetString("4fa1r9"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cmbMySite_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadMySiteKeyWords();
        }

        private void LoadMySiteKeyWords()
        {
            MyRequestObj state = new MyRequestObj();

            state.form = this;

            // Each of these guards returns before any control is changed, so with no sites or no
            // selection the buttons keep their current state.
            if (this.urlsList == null)
                return;

            if (this.urlsList.Count == 0)
                return;

            if (this.cmbMySite.SelectedIndex < 0)
                return;

            if (this.cmbMySite.SelectedIndex > this.urlsList.Count)
                return;

            state.req = new MySiteRequestInfo();

            state.cursite = this.urlsList[this.cmbMySite.SelectedIndex];

            state.req.SiteUrl = state.cursite.SiteUrl;

            // The request carries the current login token alongside the selected site URL.
            state.req.Token = LoginUser.Current.Token;

            if (state.cursite.SiteUrl.IsEmpty())
            {
                this.btnApply.Enabled = false;
            }

            this.btnApply.Text = CCWin.SkinControl.Localization.GetString("4fb1q8");

            this.skinToolTip.SetToolTip(this.btnApply, CCWin.SkinControl.Localization.GetString("4fb1r6"));

            // Filter and Apply are both disabled while keywords load, so neither can be used
            // against the keyword list cleared below.
            this.cmbFilter.Enabled = this.btnApply.Enabled = false;

            // Clears the old site's keywords so they are not offered for the newly chosen site.
            this.cmbKeyWord.DataSource = null;

            new AsyncMethodInvokeHelper(state.Request, state.Completed, this).Start();
        }

        /// <summary>
        /// True only when RequestInfo exists and holds at least one keyword.
        /// </summary>
        private bool HasKeyWords
        {
            get
            {
                return (RequestInfo != null) && (RequestInfo.KeyWords != null)
                    && (RequestInfo.KeyWords.Count > 0);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Applying needs a selected keyword, a selected site and a non-empty site list.
            // Otherwise a message is built from two localized strings around the current filter
            // text.
            if (-1 == this.cmbKeyWord.SelectedIndex
                || -1 == this.cmbMySite.SelectedIndex
                || this.urlsList == null
                || this.urlsList.Count == 0)
            {
                MessageBox.Show(CCWin.SkinControl.Localization.GetString("4fc1t2") + this.cmbFilter.Text + CCWin.SkinControl.Localization.GetString("4fd1r2"));
                return;
            }

            try
            {
                MyRequestApplyExchangeObj s = new MyRequestApplyExchangeObj();
                s.form = this;

                s.obj = sender as Button;

                s.appreq = new LinkApplyExchangeRequestInfo();

                // The clicked button is disabled before the request starts, which blocks a second
                // submit while one is running.
                s.obj.Enabled = false;

                s.applysuccess = false;

                // SuperApply is read from the chosen own site and travels with the request state.
                s.superapply = this.urlsList[this.cmbMySite.SelectedIndex].SuperApply;

                s.appreq.KeyWord = this.keyWordResponse.KeyWords[this.cmbKeyWord.SelectedIndex];

                s.appreq.TargetSiteUrl = this.response.SiteUrl;

                s.appreq.TargetSiteId = this.response.SiteId;

                // The same URL goes into the API request and onto the state object.
                string siteUrl = this.urlsList[this.cmbMySite.SelectedIndex].SiteUrl;
                s.appreq.MySiteUrl = siteUrl;
                s.siteUrl = siteUrl;

                s.appreq.Token = LoginUser.Current.Token;

                // The error text and limit flags start cleared, so anything set on the state
                // object comes from this request.
                s.errMsg = string.Empty;

                s.overApplyLimit = false;

                s.applytimeslimited = false;

                s.superapplylimited = false;

                new AsyncMethodInvokeHelper(s.Request, s.Completed, this).Start();
            }
            catch (Exception ex)
            {
                // Any exception while building the request is shown with a localized prefix.
                MessageBox.Show(CCWin.SkinControl.Localization.GetString("4f81t6") + ex.Message);
            }
        }

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadExchangeData();
        }

        private string GetFilterMessage()
        {
            // Localized prefix followed by whatever the filter combo currently shows.
            return CCWin.SkinControl.Localization.GetString("4fe1s2") + this.cmbFilter.Text;
        }

        private void ReloadExchangeData()
        {
            string value = this.cmbFilter.Text;
            // Filtering is on whenever the text differs from the localized default, so choosing
            // the default entry turns it off.
            bool isFiltered = (value != CCWin.SkinControl.Localization.GetString("4f91s9"));
            this.RequestInfo.UseFilter = isFiltered;
            // Unlike LoadData, this path requests exchange history and does not show the loading
            // indicator.
            new AsyncMethodInvokeHelper(InvokeMethod_RequestExchangeHistoryData, InvokeMethod_ShowExchangeHistoryData, this).Start();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base form
            // clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
