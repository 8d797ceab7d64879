using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LnkList : UserControl, IMainFunction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSiteCheckResult(LinkSiteCheckResponseInfo responseInfo)
		{
			// Check results can arrive off the UI thread. Invoke runs this on the UI thread and
			// blocks the caller until it finishes.
			if (InvokeRequired)
			{
				Invoke(new Action<LinkSiteCheckResponseInfo>(UpdateSiteCheckResult), new object[1] { responseInfo });
				return;
			}
			try
			{
				if (uZsYZwf0gF == null || uZsYZwf0gF.SiteList == null || uZsYZwf0gF.SiteList.Count == 0)
				{
					return;
				}
				// This matches by suffix, so a response URL that is only the tail of a stored URL
				// still finds its row. An exact match is preferred; otherwise the first suffix match wins.
				LinkMyExchangeItem item = uZsYZwf0gF.SiteList.Find(e => e.Url == responseInfo.Url) ?? uZsYZwf0gF.SiteList.Find(e => e.Url.EndsWith(responseInfo.Url));
				if (item == null)
				{
					return;
				}
				// A default status keeps the previous status and message, but the time and the
				// checking flag are still updated.
				if (responseInfo.Status != default(LinkSiteCheckStatusEnum))
				{
					item.CheckStatus = responseInfo.Status.ToString();
					item.CheckMessage = responseInfo.Message;
				}
				item.CheckTime = DateTime.Now;
				item.IsChecking = false;
				BmMYpFtyPu.Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to update the check result: " + ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowMessage(string e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(ShowMessage), new object[1] { e });
				return;
			}
			if (e.Length > 150)
			{
				e = e.Substring(0, 150) + "...";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadExchangeSites(bool resetPage, string requestType)
		{
			string url = string.Empty;
			// With no own sites, or a selection out of range, the URL filter stays empty.
			if (uQNY9peuWR != null && uQNY9peuWR.Count > 0 && wOSH51Wdbd.SelectedSiteIndex >= 0 && wOSH51Wdbd.SelectedSiteIndex < uQNY9peuWR.Count)
			{
				url = ((object)uQNY9peuWR[wOSH51Wdbd.SelectedSiteIndex]).ToString();
			}
			if (resetPage)
			{
				wtjYsYQOZu.PageIndex = 1;
			}
			LinkSiteRequestInfo siteRequestInfo = new LinkSiteRequestInfo();
			// PageNumber is sent as a row offset, not a page number. For example, page 3 with
			// PageSize 20 sends 40.
			int pageNumber = (wtjYsYQOZu.PageIndex - 1) * wtjYsYQOZu.PageSize;
			BmMYpFtyPu.ShowLoading(true);
			siteRequestInfo.PageSize = wtjYsYQOZu.PageSize;
			siteRequestInfo.PageNumber = pageNumber;
			siteRequestInfo.Url = url;
			siteRequestInfo.UserName = CommonClass.UserInfo.LnkUserName;
			siteRequestInfo.RequestType = requestType;
			siteRequestInfo.Status = wOSH51Wdbd.Status.ToString();
			// The site type is sent as "1" for domain, "2" for subject and empty for not limited.
			// LoadMySiteUrls uses the same mapping, so keep them in sync.
			switch (wOSH51Wdbd.GetSiteType())
			{
			case SiteTypeEnum.NotLimited:
				siteRequestInfo.Domain = string.Empty;
				break;
			case SiteTypeEnum.Domain:
				siteRequestInfo.Domain = "1";
				break;
			case SiteTypeEnum.Subject:
				siteRequestInfo.Domain = "2";
				break;
			}
			new AsyncMethodInvokeHelper(() =>
			{
				uZsYZwf0gF = LnkList.GetHttpProxy().GetMyExchangeList(siteRequestInfo);
			}, () =>
			{
				BmMYpFtyPu.HideLoading();
				wtjYsYQOZu.SetTotalCount(siteRequestInfo.TotalNumber);
			}, this).Execute();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadMySiteUrls()
		{
			MySiteUrlListRequestInfo mySiteUrlListRequestInfo = new MySiteUrlListRequestInfo();
			mySiteUrlListRequestInfo.UserName = CommonClass.UserInfo.LnkUserName;
			switch (wOSH51Wdbd.GetSiteType())
			{
			case SiteTypeEnum.Domain:
				mySiteUrlListRequestInfo.Domain = "1";
				break;
			case SiteTypeEnum.NotLimited:
				mySiteUrlListRequestInfo.Domain = string.Empty;
				break;
			case SiteTypeEnum.Subject:
				mySiteUrlListRequestInfo.Domain = "2";
				break;
			}
			uQNY9peuWR = new List<LinkMySiteUrlListResponseInfo>();
			new AsyncMethodInvokeHelper(() =>
			{
				uQNY9peuWR = LnkList.GetHttpProxy().GetMySiteUrlList(mySiteUrlListRequestInfo);
			}, BindMySiteUrlList, this).Execute();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
		{
			if (aHBYmBWwXe != null)
			{
				aHBYmBWwXe(this, e);
			}
		}
	}
}
