/*
 * Fills the apply-for-exchange dialog with the details of one site and the user's own URLs.
 * InitApplyInfo or LoadApplyInfo must run first: each casts RequestInfo and copies its MyUrlList
 * into the shared myUrlList field, which BindApplyInfo and BindMyUrlList then read. BindApplyInfo
 * writes every value into its label, builds a keyword tooltip and binds cmbMyUrl. It then either
 * preselects a URL or loads the user's keywords into cmbKeyWords. It closes loadingForm whether or
 * not binding failed. BindMyUrlList enables btnApply only when there is at least one URL of the
 * user's own, and it rebinds cmbMyUrl.
 */
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Local;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Forms
{
	public partial class frmApplyForExchange : CCWin.CCSkinMain
	{
		private void InitApplyInfo()
		{
			// If RequestInfo is not a LinkApplySiteResponseInfo the cast throws; if it is null,
			// myUrlList keeps its previous value.
			applyInfo = (LinkApplySiteResponseInfo)RequestInfo;
			if (applyInfo != null)
			{
				myUrlList = applyInfo.MyUrlList;
			}
		}

		private void BindApplyInfo()
		{
			try
			{
				if (applyInfo != null && !string.IsNullOrEmpty(applyInfo.SiteUrl))
				{
					LinkBaseInfoDAL linkBaseInfoDAL = new LinkBaseInfoDAL();
					string emptyText = ResourceStrings.Get(13688);
					// Each label's current Text is the format string, so its placeholder is filled
					// in place and a second call would reformat text that is already filled.
					lblBaiduWeight.Text = string.Format(lblBaiduWeight.Text, applyInfo.BaiduWeight.ToString());
					lblMobileWeight.Text = string.Format(lblMobileWeight.Text, applyInfo.MobileWeight.ToString());
					lbl360Weight.Text = string.Format(lbl360Weight.Text, applyInfo.So360Weight.ToString());
					lblSogouWeight.Text = string.Format(lblSogouWeight.Text, applyInfo.SogouWeight.ToString());
					lblShenmaWeight.Text = string.Format(lblShenmaWeight.Text, applyInfo.ShenmaWeight.ToString());
					lblPR.Text = string.Format(lblPR.Text, applyInfo.PR.ToString());
					lblLinkCount.Text = string.Format(lblLinkCount.Text, applyInfo.LinkCount.ToString());
					lblSiteName.Text = string.Format(lblSiteName.Text, applyInfo.SiteName);
					lblTitle.Text = string.Format(ResourceStrings.Get(13698), applyInfo.SiteUrl);
					// Find uses IsCurrentLinkType to pick the entry whose LinkID equals
					// applyInfo.LinkType.
					lblLinkType.Text = string.Format(lblLinkType.Text, linkBaseInfoDAL.GetLinkTypeList().Find(IsCurrentLinkType).LinkName);
					lblIndustry.Text = string.Format(lblIndustry.Text, applyInfo.Industry);
					lblAddTime.Text = string.Format(lblAddTime.Text, applyInfo.AddTime);
					lblBaiduIncluded.Text = string.Format(lblBaiduIncluded.Text, DefaultIfEmpty(applyInfo.BaiduIncluded, emptyText));
					lbl360Included.Text = string.Format(lbl360Included.Text, DefaultIfEmpty(applyInfo.So360Included, emptyText));
					lblSogouIncluded.Text = string.Format(lblSogouIncluded.Text, DefaultIfEmpty(applyInfo.SogouIncluded, emptyText));
					lblOutLinks.Text = string.Format(lblOutLinks.Text, DefaultIfEmpty(applyInfo.OutLinks, ResourceStrings.Get(13718)));
					lblIcp.Text = string.Format(lblIcp.Text, DefaultIfEmpty(applyInfo.Icp, emptyText));
					lblSiteAge.Text = string.Format(lblSiteAge.Text, DefaultIfEmpty(applyInfo.SiteAge, emptyText));
					lblKeyWords.Text = string.Format(lblKeyWords.Text, DecodeText(applyInfo.KeyWords));
					string[] keyWords = DecodeText(applyInfo.KeyWords).Split(new string[] { ResourceStrings.Get(11806) }, StringSplitOptions.RemoveEmptyEntries);
					string toolTipText = "";
					// Starts a new group after every five keywords: with seven keywords, resource
					// 13728 is added before the sixth, giving groups of five and two.
					for (int i = 0; i < keyWords.Length; i++)
					{
						if (i > 0 && i % 5 == 0)
						{
							toolTipText = toolTipText + ResourceStrings.Get(13728);
						}
						toolTipText = toolTipText + keyWords[i] + ResourceStrings.Get(11806);
					}
					// Drops the last two characters left by the final append in the loop; shorter
					// text is left as it is.
					if (toolTipText.Length >= 2)
					{
						toolTipText = toolTipText.Remove(toolTipText.Length - 2);
					}
					toolTip.SetToolTip(lblKeyWords, toolTipText);
					lblQQ.Text = string.Format(lblQQ.Text, DefaultIfEmpty(applyInfo.QQ, emptyText));
					lblRemark.Text = string.Format(lblRemark.Text, DefaultIfEmpty(applyInfo.Remark, emptyText));
					// Status 0 and -1 each have their own text; every other value shares the
					// default text.
					switch (applyInfo.Status)
					{
					case 0:
						lblStatus.Text = string.Format(lblStatus.Text, ResourceStrings.Get(10104));
						break;
					case -1:
						lblStatus.Text = string.Format(lblStatus.Text, ResourceStrings.Get(10274));
						break;
					default:
						lblStatus.Text = string.Format(lblStatus.Text, ResourceStrings.Get(10110));
						break;
					}
					lblPrice.Text = string.Format(lblPrice.Text, DefaultIfEmpty(applyInfo.Price, ResourceStrings.Get(13718)));
					lblContact.Text = string.Format(lblContact.Text, DefaultIfEmpty(applyInfo.Contact, ResourceStrings.Get(13688)));
					lblDescription.Text = string.Format(lblDescription.Text, DecodeText(applyInfo.Description));
					// Adds an entry with an empty Url so the combo box is never empty; this also
					// makes the Count check below true.
					if (myUrlList.Count == 0)
					{
						LinkApplySite_MySiteUrl mySiteUrl = new LinkApplySite_MySiteUrl();
						mySiteUrl.SiteName = GetDefaultSiteText();
						mySiteUrl.Url = "";
						mySiteUrl.IsVerified = false;
						myUrlList.Add(mySiteUrl);
					}
					// Unhooking the handler keeps binding from raising
					// cmbMyUrl_SelectedIndexChanged while the data source changes.
					cmbMyUrl.SelectedIndexChanged -= new EventHandler(cmbMyUrl_SelectedIndexChanged);
					BindControlHelper.BindComboxBox<LinkApplySite_MySiteUrl>(cmbMyUrl, myUrlList, ResourceStrings.Get(3046), ResourceStrings.Get(5730));
					cmbMyUrl.SelectedIndexChanged += new EventHandler(cmbMyUrl_SelectedIndexChanged);
					// Preselects only when a SelectedUrl is given and it differs from the first
					// entry, which the combo box shows by default.
					if (myUrlList != null && myUrlList.Count > 0 && !string.IsNullOrEmpty(SelectedUrl) && myUrlList[0].Url != SelectedUrl)
					{
						string selectedUrl = SelectedUrl.Trim();
						if (selectedUrl != ResourceStrings.Get(10134) && selectedUrl.Length != 0)
						{
							for (int index = 0; index < cmbMyUrl.Items.Count; index++)
							{
								// Compares against the untrimmed SelectedUrl; if nothing matches,
								// the selection stays as it is.
								if (((LinkApplySite_MySiteUrl)cmbMyUrl.Items[index]).Url == SelectedUrl)
								{
									cmbMyUrl.SelectedIndex = index;
									break;
								}
							}
						}
						else if (cmbExchangeUrl.Items.Count > 1)
						{
							cmbExchangeUrl.SelectedIndex = 1;
						}
					}
					else if (!string.IsNullOrEmpty(applyInfo.MyKeyWords))
					{
						if (myKeyWordsInfo == null)
						{
							myKeyWordsInfo = new LinkMySiteKeyWordsResponseInfo();
						}
						string[] myKeyWords = applyInfo.MyKeyWords.Replace(ResourceStrings.Get(13728), ResourceStrings.Get(13736)).Split(new char[] { '\n' });
						myKeyWordsInfo.KeyWords.AddRange(myKeyWords);
						cmbKeyWords.DataSource = myKeyWordsInfo.KeyWords;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ResourceStrings.Get(13742) + ex.Message);
			}
			// Runs after both success and a logged exception, so the loading form always closes.
			loadingForm.Close();
		}

		private bool IsCurrentLinkType(LinkBaseResponseInfo e)
		{
			return e.LinkID == applyInfo.LinkType;
		}

		private void CloseWithOK()
		{
			// Setting DialogResult before Close lets the caller of ShowDialog see OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void LoadApplyInfo()
		{
			applyInfo = (LinkApplySiteResponseInfo)RequestInfo;
			if (applyInfo != null)
			{
				myUrlList = applyInfo.MyUrlList;
			}
		}

		private void BindMyUrlList()
		{
			try
			{
				// With no URLs of the user's own the apply button is disabled, any keyword binding
				// is cleared, and an entry with an empty Url is added so the combo box still has
				// an item.
				if (myUrlList != null && myUrlList.Count != 0)
				{
					btnApply.Enabled = true;
				}
				else
				{
					btnApply.Enabled = false;
					if (myKeyWordsInfo != null && myKeyWordsInfo.KeyWords != null)
					{
						myKeyWordsInfo.KeyWords.Clear();
						cmbKeyWords.DataSource = null;
					}
					List<LinkApplySite_MySiteUrl> urlList = myUrlList;
					LinkApplySite_MySiteUrl mySiteUrl = new LinkApplySite_MySiteUrl();
					mySiteUrl.SiteName = GetDefaultSiteText();
					mySiteUrl.Url = "";
					mySiteUrl.IsVerified = false;
					urlList.Add(mySiteUrl);
				}
				BindControlHelper.BindComboxBox<LinkApplySite_MySiteUrl>(cmbMyUrl, myUrlList, ResourceStrings.Get(3046), ResourceStrings.Get(5730));
			}
			catch (Exception ex)
			{
				// The log line includes cmbExchangeUrl's current text with the exception message.
				LogHelper.WriteLog(string.Concat(ResourceStrings.Get(13776), cmbExchangeUrl.Text, ResourceStrings.Get(13788), ex.Message));
			}
		}
	}
}
