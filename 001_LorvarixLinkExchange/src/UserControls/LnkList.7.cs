/*
 * Dispatches context-menu clicks on the link list to the action whose tag matches the clicked
 * item, acting on the first selected row. The current list type picks which cached response
 * supplies that row: the sent or received applying lists, the sent or received agreed lists, or
 * the my-exchange site list. In the agreed lists, one flag decides which side of the row, target
 * or apply, each action uses. Link checks go through the shared linkChecker queue, with rows
 * flagged as checking and the grid repainted around each request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WinCommon;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.UserControls;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Forms.LinkPopover;

namespace Lorvarix.LinkExchange.UserControls
{
    [ToolboxItem(false)]
    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        /// Uses the clicked item's Tag as its command key; a click whose Tag matches none of the
        /// keys compared below reaches the end without acting in this method.
        /// </summary>
        private void LNKSITE_LinkList_ToolStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The as cast gives null for a missing or non-string Tag, and null matches none of the
            // three whole-list keys, so such a click still needs a selection.
            string tagStr = e.ClickedItem.Tag as string;
            // These three keys are accepted with nothing selected, because they do not depend on a
            // chosen row.
            bool allItems = tagStr == StringDecoder.Get(6882) || tagStr == StringDecoder.Get(6912) || tagStr == StringDecoder.Get(2382);
            if (this.LNKSITE_LinkList.SelectedItems.Count == 0 && !allItems)
            {
                return;
            }

            string listType = this.GetCurrentListType();
            // Only the first selected row is used even when several are selected. Row is used
            // directly as an index into the cached response lists, so the grid order must match
            // the order of LinkList and SiteList. Whole-list keys get index 0.
            int index = allItems ? 0 : this.LNKSITE_LinkList.SelectedItems[0].Row;
            string name = (string)e.ClickedItem.Tag;

            // The login key is handled before HandleSharedMenu and before any list-type check, so
            // it works on every list and without a selection.
            if (name == StringDecoder.Get(2382))
            {
                LinkExchangeStaging.ShowLogin();
                return;
            }
            // Actions common to all lists are tried first; a true return means the click was
            // handled and no list-specific branch runs.
            if (this.HandleSharedMenu(listType, index))
            {
                return;
            }

            // str is only filled and read in the applying-list branch.
            string str = string.Empty;
            LinkItemData linkItemData = new LinkItemData();
            linkItemData.eh = this;

            // Both applying lists hold LinkApplyingSiteItem rows and offer the same three actions;
            // the list type only chooses the sent or received response.
            if (listType == StringDecoder.Get(6292) || listType == StringDecoder.Get(6286))
            {
                LinkApplyingSiteItem linkApplyingSiteItem = (listType == StringDecoder.Get(6292))
                    ? this.sentApplyingResponse.LinkList[index]
                    : this.receivedApplyingResponse.LinkList[index];
                // SiteDomain is the single address used both for opening the site and for building
                // the query URL.
                str = linkApplyingSiteItem.SiteDomain;

                if (name == StringDecoder.Get(2422))
                {
                    LinkExchangeStaging.LinkOpenUrl(str);
                }
                else if (name == StringDecoder.Get(7056))
                {
                    this.ShowApplyDetail(linkApplyingSiteItem, true);
                }
                else if (name == StringDecoder.Get(2448))
                {
                    LinkExchangeStaging.HomeOpenUrl(LinkUrl.GetQueryUrl(str));
                }
                // Returning here keeps applying rows away from the my-exchange code below, which
                // reads a different list with the same index.
                return;
            }

            if (listType == StringDecoder.Get(6298) || listType == StringDecoder.Get(6304))
            {
                // With mySide true, partner-facing actions such as opening, copying the URL,
                // tagging and site info use the Target fields; the received list swaps every Apply
                // and Target pair.
                bool mySide = listType == StringDecoder.Get(6298);
                LinkAgreeApplySiteItem linkAgreeApplySiteItem = mySide
                    ? this.sentAgreeResponse.LinkList[index]
                    : this.receivedAgreeResponse.LinkList[index];

                if (name == StringDecoder.Get(7194))
                {
                    LinkCode.CopyCode(linkAgreeApplySiteItem.LnkSiteCode);
                }
                else if (name == StringDecoder.Get(2422))
                {
                    LinkExchangeStaging.LinkOpenUrl(mySide ? linkAgreeApplySiteItem.TargetSiteDomain : linkAgreeApplySiteItem.ApplySiteDomain);
                }
                else if (name == StringDecoder.Get(7216))
                {
                    string id;
                    if (mySide)
                    {
                        // EditRemark is given one side's domain and URL plus the other side's
                        // domain. A null or empty result leaves the stored remark unchanged;
                        // otherwise it is stored on the side opposite the one whose URL was
                        // passed.
                        id = LinkHandle.EditRemark(linkAgreeApplySiteItem.ApplySiteDomain, linkAgreeApplySiteItem.ApplySiteUrl, linkAgreeApplySiteItem.TargetSiteDomain);
                        if (!string.IsNullOrEmpty(id))
                        {
                            linkAgreeApplySiteItem.TargetSiteRemark = id;
                        }
                    }
                    else
                    {
                        id = LinkHandle.EditRemark(linkAgreeApplySiteItem.TargetSiteDomain, linkAgreeApplySiteItem.TargetSiteUrl, linkAgreeApplySiteItem.ApplySiteDomain);
                        if (!string.IsNullOrEmpty(id))
                        {
                            linkAgreeApplySiteItem.ApplySiteRemark = id;
                        }
                    }
                    // Repaints so a changed remark shows; this runs even when EditRemark returned
                    // nothing.
                    this.LNKSITE_LinkList.Refresh();
                }
                else if (name == StringDecoder.Get(6938))
                {
                    if (mySide)
                    {
                        // The name and domain pairs are passed apply-first on the sent side and
                        // target-first on the received side.
                        this.OpenExchangeDetail(linkAgreeApplySiteItem.ApplyId, linkAgreeApplySiteItem.ApplyStatus, linkAgreeApplySiteItem.ApplySiteName, linkAgreeApplySiteItem.ApplySiteDomain, linkAgreeApplySiteItem.TargetSiteName, linkAgreeApplySiteItem.TargetSiteDomain);
                    }
                    else
                    {
                        this.OpenExchangeDetail(linkAgreeApplySiteItem.ApplyId, linkAgreeApplySiteItem.ApplyStatus, linkAgreeApplySiteItem.TargetSiteName, linkAgreeApplySiteItem.TargetSiteDomain, linkAgreeApplySiteItem.ApplySiteName, linkAgreeApplySiteItem.ApplySiteDomain);
                    }
                }
                else if (name == StringDecoder.Get(7096))
                {
                    // The URL copy and both domain copies show the same StringDecoder.Get(7252)
                    // tip after copying.
                    ClipboardHelper.CopyText(mySide ? linkAgreeApplySiteItem.TargetSiteUrl : linkAgreeApplySiteItem.ApplySiteUrl);
                    MsgBox.ShowTip(this, StringDecoder.Get(7252), PromptMsgType.成功, null);
                }
                else if (name == StringDecoder.Get(7128))
                {
                    // This key copies the opposite domain from the 7158 key on each side; the two
                    // branches mirror each other.
                    ClipboardHelper.CopyDomain(mySide ? linkAgreeApplySiteItem.ApplySiteDomain : linkAgreeApplySiteItem.TargetSiteDomain);
                    MsgBox.ShowTip(this, StringDecoder.Get(7252), PromptMsgType.成功, null);
                }
                else if (name == StringDecoder.Get(7158))
                {
                    ClipboardHelper.CopyDomain(mySide ? linkAgreeApplySiteItem.TargetSiteDomain : linkAgreeApplySiteItem.ApplySiteDomain);
                    MsgBox.ShowTip(this, StringDecoder.Get(7252), PromptMsgType.成功, null);
                }
                else if (name == StringDecoder.Get(2448))
                {
                    LinkExchangeStaging.HomeOpenUrl(LinkUrl.GetQueryUrl(mySide ? linkAgreeApplySiteItem.TargetSiteDomain : linkAgreeApplySiteItem.ApplySiteDomain));
                }
                else if (name == StringDecoder.Get(2706))
                {
                    // Both sides call MAIN_TYPENULL(false) before tagging, but pass different
                    // callbacks to TagLinkDo: RefMainUI on the sent side and RefUI on the received
                    // side.
                    this.MAIN_TYPENULL(false);
                    if (mySide)
                    {
                        LinkHandle.TagLinkDo(linkAgreeApplySiteItem.TargetSiteDomain, linkAgreeApplySiteItem.TargetSiteUrl, this, new MethodInvoker(this.RefMainUI));
                    }
                    else
                    {
                        LinkHandle.TagLinkDo(linkAgreeApplySiteItem.ApplySiteDomain, linkAgreeApplySiteItem.ApplySiteUrl, this, new MethodInvoker(this.RefUI));
                    }
                }
                else if (name == StringDecoder.Get(7002))
                {
                    if (mySide)
                    {
                        LinkExchangeStaging.ShowSiteInfo(linkAgreeApplySiteItem.TargetSiteName, linkAgreeApplySiteItem.TargetSiteDomain, linkAgreeApplySiteItem.TargetSiteUrl);
                    }
                    else
                    {
                        LinkExchangeStaging.ShowSiteInfo(linkAgreeApplySiteItem.ApplySiteName, linkAgreeApplySiteItem.ApplySiteDomain, linkAgreeApplySiteItem.ApplySiteUrl);
                    }
                }
                // Agreed-list clicks end here so they never index into SiteList.
                return;
            }

            // Past this point only the my-exchange list has row actions; any other list type does
            // nothing more.
            if (listType != StringDecoder.Get(4342))
            {
                return;
            }

            // The row is read once, so every branch below acts on the same LinkMyExchangeItem. For
            // the whole-list keys this is row 0, or null when the list is empty.
            linkItemData.exchangeditem = index < this.myExchangeResponse.SiteList.Count ? this.myExchangeResponse.SiteList[index] : null;
            LinkCheckData checkData = new LinkCheckData();
            checkData.itemData = linkItemData;

            if (name == StringDecoder.Get(7194))
            {
                LinkCode.CopyCode(linkItemData.exchangeditem.LnkSiteCode);
            }
            else if (name == StringDecoder.Get(6972))
            {
                this.ShowAdvisePanel(linkItemData.exchangeditem);
            }
            else if (name == StringDecoder.Get(6882))
            {
                LinkSiteExportParam exportParam = new LinkSiteExportParam();
                exportParam.Token = ConfigApplication.GetLoginUser().Token;
                // With no tag list loaded, an empty tag name is sent. Otherwise the combo box's
                // SelectedIndex picks from tagList, so the two must list tags in the same order.
                exportParam.TagName = this.tagList == null ? "" : this.tagList[this.tagComboBox.SelectedIndex].TagName;
                exportParam.ExportType = LinkSiteExportType.ExchangeSite;
                LinkExport.Export(exportParam);
            }
            else if (name == StringDecoder.Get(2422))
            {
                LinkExchangeStaging.LinkOpenUrl(linkItemData.exchangeditem.SiteDomain);
            }
            else if (name == StringDecoder.Get(7336))
            {
                // A single-row check is a one-element request list with CheckStatus 0.
                checkData.requestList = new List<LinkSiteCheckRequestInfo>();
                checkData.requestList.Add(new LinkSiteCheckRequestInfo
                {
                    SiteId = linkItemData.exchangeditem.SiteId,
                    MyLinkId = linkItemData.exchangeditem.SiteMyLinkId,
                    UserType = linkItemData.exchangeditem.SiteUserType,
                    Domain = linkItemData.exchangeditem.SiteDomain,
                    Url = linkItemData.exchangeditem.SiteUrl,
                    CheckStatus = 0
                });
                // IsChecking is set before the request is queued, and the grid is refreshed
                // afterwards so the row shows its checking state.
                linkItemData.exchangeditem.IsChecking = true;
                this.linkChecker.AddNewRequest(checkData.requestList);
                this.LNKSITE_LinkList.Refresh();
            }
            else if (name == StringDecoder.Get(7216))
            {
                // Invoke runs RemoveLinkDomain on the control's thread and blocks until it
                // returns.
                base.Invoke(new WinCommon.Action(checkData.RemoveLinkDomain));
            }
            else if (name == StringDecoder.Get(6912))
            {
                // Checks every site in the response regardless of selection; for example, 12 sites
                // give 12 requests sent in one AddNewRequest call.
                checkData.requestList = new List<LinkSiteCheckRequestInfo>();
                foreach (LinkMyExchangeItem item in this.myExchangeResponse.SiteList)
                {
                    item.IsChecking = true;
                    checkData.requestList.Add(new LinkSiteCheckRequestInfo
                    {
                        SiteId = item.SiteId,
                        MyLinkId = item.SiteMyLinkId,
                        UserType = item.SiteUserType,
                        Domain = item.SiteDomain,
                        Url = item.SiteUrl,
                        CheckStatus = 0
                    });
                }
                // Here the grid is repainted before queuing, so every row shows as checking when
                // the batch is handed over.
                this.LNKSITE_LinkList.Refresh();
                this.linkChecker.AddNewRequest(checkData.requestList);
            }
            else if (name == StringDecoder.Get(7286))
            {
                LinkExchangeStaging.ShowSiteHistory(linkItemData.exchangeditem.SiteDomain);
            }
            else if (name == StringDecoder.Get(7030))
            {
                // The reason dialog is modal. The list reloads only when DownLinkSuccess is set,
                // so closing the dialog without success leaves the cached SiteList unchanged.
                DownLinkReason downLinkReason = new DownLinkReason();
                downLinkReason.SetLink(linkItemData.exchangeditem.SiteId, linkItemData.exchangeditem.SiteLinkType, linkItemData.exchangeditem.SiteUserType, linkItemData.exchangeditem.SiteTitle, linkItemData.exchangeditem.SiteDomain);
                downLinkReason.ShowDialog();
                if (downLinkReason.DownLinkSuccess)
                {
                    this.ReloadMyLinks(false);
                }
                downLinkReason.Dispose();
            }
            else if (name == StringDecoder.Get(7002))
            {
                // The my-exchange item has SiteTitle rather than a name field, so the title is
                // passed where the agreed lists pass a site name.
                LinkExchangeStaging.ShowSiteInfo(linkItemData.exchangeditem.SiteTitle, linkItemData.exchangeditem.SiteDomain, linkItemData.exchangeditem.SiteUrl);
            }
        }
    }

}
