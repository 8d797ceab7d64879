/*
 * Drives a form for applying to swap links with another site. Loading the form starts an
 * asynchronous fetch of exchange data, and changing the site type reruns it with filtering on.
 * Choosing one of the user's own sites in cboMySite starts a keyword load for that site and locks
 * the apply button and site-type combo meanwhile. Apply builds a LinkApplyExchangeRequestInfo from
 * the chosen own site, the chosen keyword and the other site's URL and user ID in
 * applySiteResponse, then submits it asynchronously. Combo indices are used directly as list
 * indices, so each combo must stay in the same order as its list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using CCWin;
using CCWin.SkinControl;
using CNPOPSOFT.Controls;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
	public partial class frmApplyForExchange : CCSkinMain
	{
		private LinkApplySiteRequestInfo requestInfo;

		private LinkApplySiteResponseInfo applySiteResponse;

		private LinkMySiteKeyWordsResponseInfo keyWordsResponse;

		/// <summary>
		/// Read by cboMySite.SelectedIndex, so its order must match the items in cboMySite.
		/// </summary>
		private List<LinkApplySite_MySiteUrl> mySiteUrls = new List<LinkApplySite_MySiteUrl>();

		public string SelectedUrl = string.Empty;

		private IContainer components;

		private FlowLayoutPanel flowLayoutPanel1;

		private Label label1;

		private Label label2;

		private Label label3;

		private LinkLabel linkLabel1;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label9;

		private Label label10;

		private Label label11;

		private Label label12;

		private LinkLabel linkLabel2;

		private Label label13;

		private FlowLayoutPanel flowLayoutPanel2;

		private Label label14;

		private Label label15;

		private Label label16;

		private Label label17;

		private Label label18;

		private Label label19;

		private Label label20;

		private Label label21;

		private Label label22;

		private FlowLayoutPanel flowLayoutPanel3;

		private Label label23;

		private Label label24;

		private ComboBox cboMySite;

		private SkinButton btnApply;

		private Label label25;

		private ComboBox cboKeyWords;

		private SkinButton btnCancel;

		private LoadingCircle loadingCircle;

		private Label label26;

		private Panel panel1;

		private ToolTip toolTip1;

		private ComboBox cboSiteType;

		private FlowLayoutPanel flowLayoutPanel4;

		private Label label27;

		private Label label28;

		private Label label29;

		private Label label30;

		private Label label31;

		private Label label32;

		private Label label33;

		private Label label34;

		private Label label35;

		private SkinToolTip skinToolTip1;

		public LinkApplySiteRequestInfo RequestInfo
		{
			get
			{
				return requestInfo;
			}
			set
			{
				requestInfo = value;
			}
		}

		private bool IsRequestReady
		{
			get
			{
				// A missing request or an empty URL is not ready, and only a non-empty URL reaches
				// DomainHelper.IsWebUrl.
				if (RequestInfo == null || string.IsNullOrEmpty(RequestInfo.SiteUrl))
				{
					return false;
				}
				return DomainHelper.IsWebUrl(RequestInfo.SiteUrl);
			}
		}

		public frmApplyForExchange()
		{
			InitializeComponent();
			SkinHelper.SetButtonSkin(btnApply, btnCancel);
			// Created here so LoadData and RefreshBySiteType can set UseFilter without a null
			// check.
			RequestInfo = new LinkApplySiteRequestInfo();
		}

		private void frmApplyForExchange_Load(object sender, EventArgs e)
		{
			// The handler is detached while the placeholder text is set, so that assignment cannot
			// run RefreshBySiteType and start a second load next to the one LoadData starts.
			cboSiteType.SelectedIndexChanged -= cboSiteType_SelectedIndexChanged;
			cboSiteType.Text = "请选择";
			cboSiteType.SelectedIndexChanged += cboSiteType_SelectedIndexChanged;
			LoadData();
		}

		private void LoadData()
		{
			loadingCircle.Show();
			// The first load is always unfiltered, whatever the site-type combo shows.
			RequestInfo.UseFilter = false;
			new AsyncMethodInvokeHelper(InvokeMethod_CommonExchangeDataAndForbidden, InvokeMethod_ForbiddenWords, this).Start();
		}

		private string FormatKeyWord(int count, string keyWord)
		{
			// Zero or a negative count gives the fixed message; count 3 with keyword "abc" gives
			// "3:abc".
			if (count <= 0)
			{
				return "不带关键词，随机发送";
			}
			return count.ToString() + ":" + keyWord;
		}

		private string FormatSiteTypes(string siteTypeIds)
		{
			if (siteTypeIds.Length == 0)
			{
				return "不带关键词，随机发送";
			}
			// Each comma-separated ID that matches a site type's ID becomes that type's name, and
			// an unmatched ID stays as it is. So "2,9", where only 2 has a type, comes out as its
			// name, the separator " <br> ", then "9". The type list is fetched again on every
			// call.
			string[] list = siteTypeIds.Split(',');
			List<LinkBaseResponseInfo> siteTypeList = new LinkBaseInfoDAL().GetLinkSiteTypeList();
			for (int i = 0; i < list.Length; i++)
			{
				LinkBaseResponseInfo match = siteTypeList.Find(x => x.ID.ToString() == list[i]);
				if (match != null)
				{
					list[i] = match.Name;
				}
			}
			return list.Join(" <br> ");
		}

		private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Relies on applySiteResponse having been filled before the link is clicked.
			System.Diagnostics.Process.Start(applySiteResponse.SiteUrl);
		}

		private void lnkRemark_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show(this, applySiteResponse.Remark, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void cboMySite_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadKeyWords();
		}

		private void LoadKeyWords()
		{
			ba state = new ba();
			state.gr = this;
			// Returns without changing the controls when there are no own sites or the combo has
			// no usable selection.
			if (mySiteUrls == null || mySiteUrls.Count == 0 || cboMySite.SelectedIndex < 0 || cboMySite.SelectedIndex > mySiteUrls.Count)
			{
				return;
			}
			state.req = new MySiteRequestInfo();
			state.cursite = mySiteUrls[cboMySite.SelectedIndex];
			state.req.SiteUrl = state.cursite.SiteUrl;
			state.req.UserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;
			if (state.cursite.SiteUrl.Length == 0)
			{
				btnApply.Enabled = false;
			}
			btnApply.Text = "正在读取已绑定的关键词";
			skinToolTip1.SetToolTip(btnApply, "选择产品会员网站");
			// The apply button and site-type combo stay locked and the keyword list is cleared
			// until the asynchronous load started below has run.
			btnApply.Enabled = cboSiteType.Enabled = false;
			cboKeyWords.DataSource = null;
			new AsyncMethodInvokeHelper(state.gs, state.gt, this).Start();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			// Without a chosen keyword and own site, no request is built and only a message is
			// shown.
			if (cboKeyWords.SelectedIndex == -1 || cboMySite.SelectedIndex == -1 || mySiteUrls == null || mySiteUrls.Count == 0)
			{
				MessageBox.Show("欢迎访问" + cboSiteType.Text + "，\r\n我们非常期待能够和您交换友情链接。");
				return;
			}
			try
			{
				bb apply = new bb();
				apply.gu = this;
				apply.errMsg = string.Empty;
				apply.obj = sender as Button;
				apply.appreq = new LinkApplyExchangeRequestInfo();
				apply.obj.Enabled = false;
				apply.applysuccess = false;
				apply.superapply = mySiteUrls[cboMySite.SelectedIndex].SuperApply;
				// The keyword is taken from keyWordsResponse.KeyWords by the combo's index, so the
				// combo's items must follow that list's order.
				apply.appreq.ApplyKeyWord = keyWordsResponse.KeyWords[cboKeyWords.SelectedIndex];
				apply.appreq.OtherSiteUrl = applySiteResponse.SiteUrl;
				apply.appreq.OtherUserID = applySiteResponse.UserID;
				apply.siteUrl = mySiteUrls[cboMySite.SelectedIndex].SiteUrl;
				apply.appreq.SiteUrl = apply.siteUrl;
				apply.appreq.UserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;
				apply.overApplyLimit = false;
				apply.applytimeslimited = false;
				apply.superapplylimited = false;
				new AsyncMethodInvokeHelper(apply.gv, apply.gw, this).Start();
			}
			catch (Exception ex)
			{
				// Only errors raised while building the request and starting the submission are
				// caught here.
				MessageBox.Show("出错：" + ex.Message);
			}
		}

		private void cboSiteType_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshBySiteType();
		}

		private string GetApplyHint()
		{
			return "能够申请连接到" + cboSiteType.Text;
		}

		private void RefreshBySiteType()
		{
			// Filtering is on only when the combo text differs from the placeholder set in
			// frmApplyForExchange_Load.
			RequestInfo.UseFilter = cboSiteType.Text != "请选择";
			new AsyncMethodInvokeHelper(InvokeMethod_CommonExchangeDataAndForbidden, InvokeMethod_ForbiddenWords, this).Start();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
