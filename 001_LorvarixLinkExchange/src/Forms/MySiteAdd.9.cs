/*
 * Form for adding a site or site page to the link exchange, or for editing one that already
 * exists. On load it fills the category, page-grid and link-option controls. An empty SiteUrl
 * means add mode; otherwise it enters edit mode, fetching the stored record through JobManger.Go
 * and handing it to ShowMySite. IsSitePage then swaps the captions and hides the category picker.
 * mySiteResponseInfo carries the fetched record from LoadMySiteWork to ShowMySite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using Lorvarix.Data;
using Lorvarix.Data.Extension;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.CustomControl;
using Lorvarix.SEO.CustomControl.DataGridView;
using Lorvarix.Utility;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.LinkExchange.Forms
{
	public partial class MySiteAdd : CCWin.CCSkinMain
	{
		public MySiteAdd()
		{
			// InitializeComponent must run first, because FormHelper and the skin calls work on
			// the buttons it creates; buttonAddPage gets explicit normal and hover colours, unlike
			// the other five buttons.
			InitializeComponent();
			FormHelper.Initialize(this);
			SkinHelper.SetButtonSkin(buttonSubmit, buttonCheckSite, buttonCancel, buttonSavePage, buttonSaveLink);
			SkinHelper.SetButtonSkin(SkinColors.NormalColor, SkinColors.HoverColor, buttonAddPage);
		}

		/// <summary>
		/// Set by the caller before the form loads; true switches every caption to its page variant
		/// and hides the category label and combo.
		/// </summary>
		public bool IsSitePage
		{
			get;
			set;
		}

		/// <summary>
		/// Empty or whitespace selects add mode on load; any other value selects edit mode and is
		/// the key sent to ApiHelper.MySite.
		/// </summary>
		public string SiteUrl
		{
			get;
			set;
		}

		public string SiteName
		{
			get;
			set;
		}

		public bool IsUpdate;

		private void MySiteAdd_Load(object sender, EventArgs e)
		{
			InitializeCategories();
			InitializePageGrid();
			InitializeLinkOptions();
			// With an empty SiteUrl only the captions are set and nothing is fetched.
			if (string.IsNullOrWhiteSpace(SiteUrl))
			{
				// The window caption and the submit button share one text in both branches.
				Text = buttonSubmit.Text = IsSitePage ? "[22300]" : "[22288]";
			}
			else
			{
				// In edit mode the URL is fixed, so the check-site button is hidden and the box is
				// prefilled.
				buttonCheckSite.Visible = false;
				textBoxSiteUrl.Text = SiteUrl;
				Text = buttonSubmit.Text = IsSitePage ? "[22276]" : "[18108]";
				LoadMySite();
				RefreshPageState();
			}

			if (IsSitePage)
			{
				labelCategory.Visible = comboBoxCategory.Visible = false;
				groupBoxSite.Text = "[22312]";
				labelTitle.Text = "[22332]";
				labelUrlTip.Text = "[22346]";
				// Only in page mode is the marker text inside both help links replaced; in site
				// mode the links keep their designer text.
				linkLabelLinkHelp.Text = linkLabelLinkHelp.Text.Replace("[22360]", "[22372]");
				linkLabelPageHelp.Text = linkLabelPageHelp.Text.Replace("[22360]", "[22372]");
			}
			else
			{
				groupBoxSite.Text = "[22384]";
				labelTitle.Text = "[22400]";
				labelUrlTip.Text = "[22414]";
			}
		}

		private void LoadMySite()
		{
			// Submit stays disabled while the stored record is fetched by LoadMySiteWork.
			buttonSubmit.Enabled = false;
			JobManger.Go(LoadMySiteWork, null, null);
		}

		private void LoadMySiteWork()
		{
			// Stays empty on success, which is how ShowMySite can tell a failed call from a good
			// one.
			string error = string.Empty;
			try
			{
				MySiteRequestInfo request = new MySiteRequestInfo();
				request.SiteUrl = SiteUrl;
				// The API request takes the user id as a string.
				request.UserId = Convert.ToString(DataContext.UserId);
				mySiteResponseInfo = ApiHelper.MySite(request);
			}
			catch (Exception ex)
			{
				// When the call throws, mySiteResponseInfo is not reassigned, so it keeps its
				// earlier value; the exception message follows a fixed prefix.
				error = "访问联盟API失败：" + ex.Message;
			}
			// Nothing is shown when the form's handle is gone. Otherwise the form always gets the
			// result, with any error text, so the error can be shown and submit enabled again.
			if (IsHandleCreated)
			{
				// A null response from ApiHelper.MySite is swapped for an empty instance, so
				// ShowMySite never receives null.
				ShowMySite(mySiteResponseInfo ?? new LinkMySiteResponseInfo(), error);
			}
		}

		/// <summary>
		/// Starts as an empty instance rather than null, so it is never null even if the fetch
		/// fails.
		/// </summary>
		private LinkMySiteResponseInfo mySiteResponseInfo = new LinkMySiteResponseInfo();

		public List<LinkAddSitePageInfo> LinkAddSitePageList = new List<LinkAddSitePageInfo>();

		private List<LinkBaseResponseInfo> categoryList = new List<LinkBaseResponseInfo>();

		private List<string> pageUrlList = new List<string>();

		private List<string> pageKeywordList = new List<string>();

		private IContainer components;

		private GroupBox groupBoxSite;

		private SkinButton buttonCancel;

		private SkinButton buttonSubmit;

		private Label labelTitle;

		private TextBox textBoxSiteUrl;

		private Label labelUrlTip;

		private TextBox textBoxSiteName;

		private Label labelName;

		private Label labelCategory;

		private Label labelKeywords;

		private TextBox textBoxKeywords;

		private Label labelDescription;

		private ComboBox comboBoxCategory;

		private ComboBox comboBoxSubCategory;

		private FlowLayoutPanel flowLayoutPanelPages;

		private SkinButton buttonAddPage;

		private DataGridViewTextBoxColumn columnPageName;

		private DataGridViewTextBoxColumn columnPageUrl;

		private DataGridViewTextBoxColumn columnPageKeyword;

		private DataGridViewCheckBoxColumn columnSelected;

		private CustomDataGridViewLinkColumn columnEdit;

		private GroupBox groupBoxPage;

		private ComboBox comboBoxPageCategory;

		private ComboBox comboBoxPageType;

		private Label labelPageCategory;

		private Label labelPageType;

		private Label labelPageTitle;

		private Label labelPageKeywords;

		private TextBox textBoxPageKeywords;

		private Label labelPageName;

		private TextBox textBoxPageName;

		private Label labelPageUrl;

		private TextBox textBoxPageUrl;

		private Label labelPageDescription;

		private TextBox textBoxPageDescription;

		private Label labelPageUrlHint;

		private Label labelPageNameHint;

		private Label labelPageKeywordsHint;

		private SkinButton buttonSavePage;

		private Label labelPageStatus;

		private GroupBox groupBoxLink;

		private ComboBox comboBoxLinkCategory;

		private ComboBox comboBoxLinkType;

		private Label labelLinkCategory;

		private Label labelLinkType;

		private TextBox textBoxLinkName;

		private Label labelLinkName;

		private TextBox textBoxLinkUrl;

		private Label labelLinkUrl;

		private Label labelLinkUrlHint;

		private Label labelLinkNameHint;

		private Label labelLinkKeywordsHint;

		private SkinButton buttonSaveLink;

		private Label labelLinkCount;

		private ComboBox comboBoxLinkCount;

		private SkinButton buttonCheckSite;

		private SkinToolTip skinToolTip;

		private CustomLinkLabel linkLabelPageHelp;

		private CustomLinkLabel linkLabelLinkHelp;

		private Label labelLoading;

		private Panel panelLoading;
	}
}
