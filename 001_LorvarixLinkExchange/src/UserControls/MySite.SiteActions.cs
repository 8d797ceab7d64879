/*
 * Removes one of the owner's sites through the link-site service, and checks the update limit
 * before going on with an exchange update. SiteDeletion and UpdateLimitCheck each keep state in
 * fields. A first method (DeleteSite, LoadUpdateLimited) fills those fields, and a second method
 * (ShowDeleteResult, ShowUpdateLimit) reads them to report back through the owning MySite control.
 * Because of this, each pair must run in that order on the same instance.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.User;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using SkinResource.SkinControl;
using Lorvarix.LinkExchange.Common;
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using WinCommon;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite : UserControl, IMainFunction
    {
        /// <summary>
        /// Holds one shared instance and two static MethodInvoker fields. Its two callback methods
        /// have empty bodies, so calling them does nothing.
        /// </summary>
        [Serializable]
        private sealed class EmptyCallbacks
        {
            public static readonly Lorvarix.LinkExchange.UserControls.MySite.EmptyCallbacks Instance = new Lorvarix.LinkExchange.UserControls.MySite.EmptyCallbacks();
            public static System.Windows.Forms.MethodInvoker FirstCallback;
            public static System.Windows.Forms.MethodInvoker SecondCallback;

            internal void OnFirstCallback()
            {
            }

            internal void OnSecondCallback()
            {
            }
        }

        private sealed class SiteDeletion
        {
            public Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkMySiteItem linkMySiteItem;
            public bool delSucc;
            public string errMsg;
            public Lorvarix.LinkExchange.UserControls.MySite owner;

            internal void DeleteSite()
            {
                Lorvarix.Data.Model.LinkExchange.ApiRequest.LinkSiteDelRequestInfo siteDelRequestInfo = new 
Lorvarix.Data.Model.LinkExchange.ApiRequest.LinkSiteDelRequestInfo();
                siteDelRequestInfo.UserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;

                siteDelRequestInfo.SiteUrl = linkMySiteItem.SiteUrl;

                // The service's success flag goes into delSucc, and its message goes into errMsg
                // through the out parameter. ShowDeleteResult relies on both later.
                delSucc = Lorvarix.Utility.LinkExchange.Api.LinkSiteApi.DelSite(siteDelRequestInfo, out errMsg);
            }

            internal void ShowDeleteResult()
            {
                // The removing flag is cleared whether the deletion succeeded or failed.
                linkMySiteItem.IsRemoving = false;

                if (delSucc)
                {
                    // On success, control passes to the owner's LoadData with false.
                    owner.LoadData(false);
                }
                else
                {
                    // An empty service message falls back to a fixed failure text.
                    if (errMsg.Length > 0)
                    {
                        WinCommon.MessageExUtil.ShowTips(errMsg);
                    }
                    else
                    {
                        WinCommon.MessageExUtil.ShowTips("删除网站失败");
                    }
                }
            }
        }

        private sealed class UpdateLimitCheck
        {
            public bool UpdateLimited;
            public Lorvarix.LinkExchange.UserControls.MySite owner;

            internal void LoadUpdateLimited()
            {
                UpdateLimited = owner.GetUpdateLimited("");
            }

            internal void ShowUpdateLimit()
            {
                if (UpdateLimited)
                {
                    string limitTips = Lorvarix.Data.Model.User.VIPLimit.MaxUpdateExchangeTimesLimitTips();
                    // The toast's callback does nothing. Returning here means the update is
                    // neither recorded nor continued.
                    SkinResource.SkinControl.ToastNotificationManager.Show(owner, limitTips, 2, delegate() { return; } );
                    return;
                }

                // The update is recorded before owner.ReloadStatus continues with it.
                Lorvarix.Utility.LinkExchange.linkSiteUpdateLimit.InsertInfo("");

                owner.ReloadStatus();
            }
        }

        private delegate void UrlHandler(string url);

        private delegate void SeoResponseHandler(Lorvarix.Data.Model.LinkExchange.LinkSiteSeoResponseInfo responseInfo);

        private delegate void SiteRequestHandler(Lorvarix.Data.Model.LinkExchange.ApiRequest.LinkSiteRequestInfo siteRequestInfo);

        private delegate void StatusInfoHandler(string statusInfo);
    }
}
