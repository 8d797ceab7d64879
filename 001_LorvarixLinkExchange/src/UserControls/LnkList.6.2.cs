/*
 * Dispatches commands from a context menu over the site grid. The clicked item's Name selects an
 * action, such as querying, deleting a link, requesting an exchange, taking a link down,
 * refreshing status or exporting, and that action is applied to the first selected row. The row
 * index read from dgvSites is used to look up the same position in SiteList, so the grid and
 * SiteList.LinkList must stay in the same order. Deletions go to DBLinkSite, and exchange requests
 * go through RequestExchange or exchangeService. Links that are taken down are queued on
 * requestList before their status is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvarix.Utility;
using WinCommon;
using Lorvarix.Data;
using Lorvarix.Data.IService.LinkExchange;
using Lorvarix.Data.MySql;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.SystemManagement;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : System.Windows.Forms.UserControl, IMainFunction
    {
        /// <summary>
        /// Handles a context-menu item click by switching on the item's Name. Every command except
        /// query and exporttxt needs a selected row, and with none selected the click is ignored.
        /// </summary>
        private void cms_MouseMoveEvent(object o, ToolStripItemClickedEventArgs e)
        {
            string cmd = e.ClickedItem.Name;
            int intindex = 0;

            // query and exporttxt act on the whole list rather than one row, so they run with no
            // selection and intindex stays 0.
            bool noSelectionNeeded = cmd == "query" || cmd == "exporttxt";
            if (dgvSites.SelectedRows.Count == 0 && !noSelectionNeeded)
            {
                return;
            }

            if (!noSelectionNeeded)
            {
                // Only the first entry of SelectedRows is used, even when several rows are
                // selected.
                intindex = dgvSites.SelectedRows[0].Index;
            }

            switch (cmd)
            {
                case "query":
                    {
                        this.Query();
                    }
                    break;

                // These two commands end the handler without doing anything once the selection
                // check has passed.
                case "cacel":
                    {
                        return;
                    }

                case "unlink":
                    {
                        return;
                    }

                case "editnote":
                    {
                        this.Editnote();
                    }
                    break;

                case "gotourl":
                    {
                        BrowserOpen(SiteList.Get_SiteHref(intindex));
                    }
                    break;

                case "deletelnk":
                    {
                        bool fdelete = false;
                        // A link may be deleted only when its status is null or "not_exchange".
                        // Any other status marks it as already exchanged with the system, so a
                        // message is shown and nothing is deleted.
                        if (SiteList.Get_SiteStatus(intindex) != null && SiteList.Get_SiteStatus(intindex) != "not_exchange")
                        {
                            fdelete = true;
                        }

                        if (fdelete)
                        {
                            UIHelper.ShowMessage("操作提示", "友情链接 <" + SiteList.Get_SiteName(intindex) + " > 已与系统交换，不能删除");
                            return;
                        }

                        // Cancelling the confirmation leaves both the database and SiteList
                        // untouched.
                        if (UIHelper.ShowConfirm("删除确认", "确认删除友情链接 <" + SiteList.Get_SiteName(intindex) + " >?") == DialogResult.Cancel)
                        {
                            return;
                        }

                        // The database row is deleted first, tagged with the current user's id,
                        // and the entry is then removed from the in-memory SiteList.
                        DBLinkSite.DeleteLinkSite(SiteList.Get_SiteId(intindex), CurrentUser.User.UserId);
                        SiteList.Remove(SiteList.Get_SiteId(intindex), true);
                    }
                    break;

                case "exchange_request1_ch_ss":
                case "exchange_request1_ch_ps":
                case "exchange_request1_en":
                case "exchange_request1_pc":
                case "exchange_request1_news":
                case "exchange_request1_blog":
                case "exchange_request1_map":
                case "exchange_request1_mb":
                case "apply_require_exchange":
                    {

                        // All exchange-request commands share this path. An unverified link is
                        // rejected with a message before the confirmation dialog is shown.
                        var siteItem = SiteList.LinkList[intindex];

                        if (!siteItem.IsVerifyedStatus)
                        {
                            UIHelper.ShowMessage("操作提示", "友情链接 <" + siteItem.LinkName + " > 未验证，不能申请交换");
                            return;
                        }

                        if (UIHelper.ShowConfirm("交换确认", "申请网站交换?\n如果对方已开启验证服务\n需要审核后才能正式交换") == DialogResult.Cancel)
                        {
                            return;
                        }

                        // Each menu command passes its own fixed key to RequestExchange.
                        // apply_require_exchange instead calls exchangeService.SiteExchange with
                        // the friend-link exchange type.
                        if (cmd == "exchange_request1_ch_ss")
                            RequestExchange(siteItem, "a1048e7778b1c242a65f1dca1c605582");
                        else if (cmd == "exchange_request1_en")
                            RequestExchange(siteItem, "ce4d7faf6d935103afaecc6a07236bf8");
                        else if (cmd == "exchange_request1_pc")
                            RequestExchange(siteItem, "0765e3fbdae800c0f9b8f88414beded0");
                        else if (cmd == "exchange_request1_news")
                            RequestExchange(siteItem, "a8efe240f530696f5a6ecf0997476f36");
                        else if (cmd == "exchange_request1_blog")
                            RequestExchange(siteItem, "763ae0b73479b14f9b6c05634789b488");
                        else if (cmd == "exchange_request1_map")
                            RequestExchange(siteItem, "1f1a166f310705187d81fc25748bc608");
                        else if (cmd == "exchange_request1_mb")
                            RequestExchange(siteItem, "9bbd603edf06bfc4fc40697389f5de9c");
                        else if (cmd == "apply_require_exchange")
                            exchangeService.SiteExchange(siteItem, ExchangeType.Site_Friend_Link);
                    }
                    break;

                case "cancelleave":
                    {
                        var siteItem = SiteList.LinkList[intindex];
                        // Passes the selected site item to CancelLeave, which handles the rest of
                        // the command.
                        CancelLeave(siteItem);
                    }
                    break;

                case "httpheader":
                    {
                        // Passes the selected site to SetSiteHttpHeader.
                        SetSiteHttpHeader(SiteList.LinkList[intindex]);
                    }
                    break;

                case "exporttxt":
                    {
                        LinkSiteExportParam exportParam = new LinkSiteExportParam();
                        // The export uses the exchange type currently selected in Settings.
                        exportParam.ExchangeType = Settings.SelectedAppExchangeType();
                        // The clicked item's Tag selects the export type, and a missing Tag
                        // becomes an empty string.
                        exportParam.ExportType = e.ClickedItem.Tag == null ? "" : e.ClickedItem.Tag.ToString();
                        // The comment format is always Text, parsed by name from
                        // LinkSiteExportType.
                        exportParam.ExportLinkCommentType = (LinkSiteExportType)Enum.Parse(typeof(LinkSiteExportType), "Text");

                        LnkFilter.ExportSites(exportParam);
                    }
                    break;

                case "downlink":
                    {
                        var siteItem = SiteList.LinkList[intindex];
                        int isVerify = 0;
                        // isVerify is 1 only when the menu's Tag marks it as the my-exchanged
                        // list, and 0 otherwise. The same flag goes to the dialog and to the
                        // queued request.
                        if (cms.Tag != null && cms.Tag.ToString() == "myexchanged_list")
                        {
                            isVerify = 1;
                        }
                        DownLinkReason my = new DownLinkReason();
                        my.UrlId = siteItem.UrlId;
                        my.LinkSiteId = siteItem.LinkSiteId;
                        my.IsVerify = isVerify;
                        my.PostType = siteItem.ExchangeType;
                        my.LinkName = siteItem.LinkName;
                        // The dialog is modal, so the result is read only after the user closes
                        // it.
                        my.ShowDialog();
                        // Only when the dialog reports success is a check request with status
                        // "down_link" queued on requestList and the site's status refreshed.
                        if (my.DownLinkSuccess)
                        {
                            LinkSiteCheckRequestInfo info = new LinkSiteCheckRequestInfo();
                            info.UrlId = siteItem.UrlId;
                            info.LinkSiteId = siteItem.LinkSiteId;
                            info.IsVerifyed = isVerify;
                            info.PostType = siteItem.ExchangeType;
                            info.LinkName = siteItem.LinkName;
                            info.SiteStatus = "down_link";
                            this.requestList.Add(info);
                            RefreshSiteStatus(siteItem.UrlId, siteItem.ExchangeType, siteItem.IsVerifyedTypeId);
                        }
                    }
                    break;

                case "refresh":
                    {
                        // Forces a refresh keyed by the site's UrlId alone.
                        ForceRefreshSite(SiteList.LinkList[intindex].UrlId);
                    }
                    break;

                case "exchange":
                    {
                        var site = SiteList.LinkList[intindex];
                        // Re-checks the site's status using its exchange type and verification
                        // type id together with the UrlId.
                        RefreshSiteStatus(site.UrlId, site.ExchangeType,site.IsVerifyedTypeId);
                    }
                    break;
                default: break;
            }
        }
    }
}
