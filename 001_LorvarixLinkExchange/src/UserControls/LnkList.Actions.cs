/*
 * Holds the per-action state objects behind the link list's exchange commands. Each state class
 * carries one LinkExchangeActionRequestInfo and its owner LnkList. PostAction sends the request
 * through LinkExchangeApi.LinkExchangeAction and records the success flag and error text.
 * ShowResult reads that flag, so it must run after PostAction: it shows a success or failure tip,
 * reloads the current tab on success, and calls SetPageTurnerFilterState(true) either way. The
 * push variant also removes a stored apply-limit record after success, and the nested class v
 * edits an exchanged item's keyword and queues a fresh site check for it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.DBModel;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using SkinResource.SkinControl;
using WinCommon;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LnkList : UserControl, IMainFunction
	{
		private sealed partial class LinkUpState
		{
			internal static object GetStatusName(LinkSiteCheckStatusEnum status, LinkSiteCheckStatusSubjectEnum subject)
			{
				// Forwards straight to LinkSiteCheckStatus.GetStatusName and hands the name back
				// typed as object.
				return LinkSiteCheckStatus.GetStatusName(status, subject);
			}

			internal static object Concat(object first, object second)
			{
				// Both arguments are cast to string, so any other type throws
				// InvalidCastException, while a null argument is treated as empty by the
				// concatenation.
				return (string)first + (string)second;
			}

			internal static void SetProcessing(object item, bool processing)
			{
				((LinkAgreeApplySiteItem)item).Processing = processing;
			}
		}

		private sealed class PushLinkState
		{
			public bool apiPostSuc;

			public LinkExchangeActionRequestInfo exchangeActionRequestInfo;

			public string errMsg;

			/// <summary>
			/// The user's own site URL, which is not part of the request info and is used only to
			/// build the apply-limit record.
			/// </summary>
			public string siteUrl;

			public LnkList owner;

			internal void PostAction()
			{
				// The API result goes into apiPostSuc and any error text into errMsg, and only a
				// successful call goes on to touch the apply-limit record.
				this.apiPostSuc = LinkExchangeApi.LinkExchangeAction(this.exchangeActionRequestInfo, ref this.errMsg);
				if (!this.apiPostSuc)
				{
					return;
				}
				LinkSiteApplyLimitInfo linkSiteApplyLimitInfo = new LinkSiteApplyLimitInfo();
				linkSiteApplyLimitInfo.UserID = this.exchangeActionRequestInfo.UserID;
				linkSiteApplyLimitInfo.SiteUrl = this.siteUrl;
				linkSiteApplyLimitInfo.OtherSiteUrl = this.exchangeActionRequestInfo.OtherSiteUrl;
				linkSiteApplyLimitInfo.ApplyTime = DateTime.Now;
				// The record passed here is built from the request's user and other-site URL plus
				// siteUrl, with ApplyTime set to the current time.
				LinkSiteApplyLimit.DeleteApplyInfo(linkSiteApplyLimitInfo);
			}

			internal void ShowResult()
			{
				// With no window handle on the owner, no UI is shown and SetPageTurnerFilterState
				// is not called either.
				if (!this.owner.IsHandleCreated)
				{
					return;
				}
				if (this.apiPostSuc)
				{
					ToastNotificationManager.Show(this.owner, "推送链接位置成功，内部链接页将会刷新以生成新的推送链接。", 1, null);
					// Reloads the current tab, as the toast tells the user the page will refresh.
					this.owner.LoadCurrentTab(false);
				}
				else
				{
					MessageExUtil.ShowTips("操作失败，请稍后重试！");
				}
				// Called with true after either outcome.
				this.owner.SetPageTurnerFilterState(true);
			}
		}

		private sealed class ExchangeActionState
		{
			public bool apiPostSuc;

			public LinkExchangeActionRequestInfo exchangeActionRequestInfo;

			public string errMsg;

			public LnkList owner;

			internal void PostAction()
			{
				this.apiPostSuc = LinkExchangeApi.LinkExchangeAction(this.exchangeActionRequestInfo, ref this.errMsg);
			}

			internal void ShowResult()
			{
				if (this.apiPostSuc)
				{
					MessageExUtil.ShowTips("网址修改成功！");
					this.owner.LoadCurrentTab(false);
				}
				else
				{
					MessageExUtil.ShowTips("操作失败！");
				}
				this.owner.SetPageTurnerFilterState(true);
			}
		}

		private sealed class SubmitRequestState
		{
			public bool apiPostSuc;

			public LinkExchangeActionRequestInfo exchangeActionRequestInfo;

			public string errMsg;

			public LnkList owner;

			internal void PostAction()
			{
				this.apiPostSuc = LinkExchangeApi.LinkExchangeAction(this.exchangeActionRequestInfo, ref this.errMsg);
			}

			internal void ShowResult()
			{
				if (this.apiPostSuc)
				{
					// A taken request is reported as submitted and still pending, then the list is refreshed.
					MessageExUtil.ShowTips("请求操作已提交网站后台，请在电脑3分钟后或手机1小时后返回黄页查看处理进度！");
					this.owner.LoadCurrentTab(false);
				}
				else
				{
					MessageExUtil.ShowTips("操作失败！");
				}
				this.owner.SetPageTurnerFilterState(true);
			}
		}

		private sealed class ModifyUrlState
		{
			public bool apiPostSuc;

			public LinkExchangeActionRequestInfo exchangeActionRequestInfo;

			public string errMsg;

			public LnkList owner;

			internal void PostAction()
			{
				this.apiPostSuc = LinkExchangeApi.LinkExchangeAction(this.exchangeActionRequestInfo, ref this.errMsg);
			}

			internal void ShowResult()
			{
				if (this.apiPostSuc)
				{
					MessageExUtil.ShowTips("操作成功！");
					this.owner.LoadCurrentTab(false);
				}
				else
				{
					MessageExUtil.ShowTips("网址修改失败！");
				}
				this.owner.SetPageTurnerFilterState(true);
			}
		}

		private sealed class ExchangeRequestState
		{
			public bool apiPostSuc;

			public LinkExchangeActionRequestInfo exchangeactreq;

			public string errMsg;

			public LnkList owner;

			internal void PostAction()
			{
				this.apiPostSuc = LinkExchangeApi.LinkExchangeAction(this.exchangeactreq, ref this.errMsg);
			}

			internal void ShowResult()
			{
				if (this.apiPostSuc)
				{
					MessageExUtil.ShowTips("操作成功！");
					this.owner.LoadCurrentTab(false);
				}
				else
				{
					MessageExUtil.ShowTips("网址修改失败！");
				}
				this.owner.SetPageTurnerFilterState(true);
			}
		}

		private sealed class ExchangedItemState
		{
			/// <summary>
			/// Pairs an exchanged item with its owning list, so EditUrl can reach both the item and
			/// the owner's siteCheckController and grid.
			/// </summary>
			public LinkMyExchangeItem exchangeditem;

			public LnkList owner;
		}

		private sealed partial class v
		{
			public List<LinkSiteCheckRequestInfo> requestList;

			public LnkList.ExchangedItemState itemState;

			internal void EditUrl()
			{
				// Answering No here, or getting an empty result from EditLinkKeyWord below, ends
				// the edit with nothing changed.
				if (MessageExUtil.ShowYesNoAndWarning("修改原网址后，新网址需重新加入LNK，确定修改吗？") == DialogResult.No)
				{
					return;
				}
				LinkMyExchangeItem exchangeditem = this.itemState.exchangeditem;
				string myurl = CommonMenuItemMethod.EditLinkKeyWord(exchangeditem.MyUrl, exchangeditem.MyKeyWord, exchangeditem.OtherSiteUrl);
				if (string.IsNullOrEmpty(myurl))
				{
					return;
				}
				// The returned string replaces MyKeyWord and is sent as IdonLink in the check
				// request, while MyLink keeps the unchanged MyUrl.
				exchangeditem.MyKeyWord = myurl;
				// A new one-element list is built on each call and kept in requestList.
				this.requestList = new List<LinkSiteCheckRequestInfo>();
				LinkSiteCheckRequestInfo linkSiteCheckRequestInfo = new LinkSiteCheckRequestInfo();
				linkSiteCheckRequestInfo.MyDomain = exchangeditem.MyDomain;
				linkSiteCheckRequestInfo.IdonLink = exchangeditem.MyKeyWord;
				linkSiteCheckRequestInfo.MyLink = exchangeditem.MyUrl;
				linkSiteCheckRequestInfo.OtherLink = exchangeditem.OtherSiteUrl;
				linkSiteCheckRequestInfo.OtherDomian = exchangeditem.OtherDomain;
				linkSiteCheckRequestInfo.ExchangeChannel = 0;
				this.requestList.Add(linkSiteCheckRequestInfo);
				// The item is flagged as checking before its request is queued, and the grid is
				// then redrawn so the flag shows at once.
				exchangeditem.IsChecking = true;
				this.itemState.owner.siteCheckController.AddNewRequest(this.requestList);
				this.itemState.owner.dataGridView.Refresh();
			}
		}
	}
}
