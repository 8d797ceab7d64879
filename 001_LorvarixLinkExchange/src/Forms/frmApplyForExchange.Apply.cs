/*
 * Applies for a link exchange in two steps that share fields. gv enforces the daily limits, posts
 * the application and, on success, saves a local record. gw then reads gv's flags and error text
 * to show the result, so gv must run before gw.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.DBModel;
using Lorvarix.Data.Model.User;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using SkinResource.SkinControl;
using System;
using System.Windows.Forms;
using WinCommon;
using Lorvarix.LinkExchange;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class frmApplyForExchange : CCWin.CCSkinMain
    {
        private sealed partial class bb
        {
            private const string OverLimitTipsPrefix = "[unreadable string 29996]";
            private const string ApplySuccessToast = "[unreadable string 30028]";

            internal void gv()
            {
                // A maximum of zero or less turns a check off. With a maximum of 3 and 3
                // applications already made today for this site, the flag is set.
                applytimeslimited = VIPLimit.MaxExchangeTimesPerSitePerDay > 0 && LinkSiteApplyLimit.GetCurDateApplyTimes(appreq.SiteUrl) >= VIPLimit.MaxExchangeTimesPerSitePerDay;
                superapplylimited = VIPLimit.MaxSuperExchangeTimesPerDay > 0 && LinkSiteApplyLimit.GetCurDateSuperApplyTimes() >= VIPLimit.MaxSuperExchangeTimesPerDay;
                if (superapplylimited | applytimeslimited)
                {
                    overApplyLimit = true;
                    // When both limits are hit, the super-exchange message wins.
                    errMsg = superapplylimited ? VIPLimit.MaxSuperExchangeTimesLimitTips() : VIPLimit.MaxExchangeTimesLimitTips();
                    return;
                }

                // On failure the call fills errMsg through ref. The local record below is written
                // only after the post succeeds.
                applysuccess = LinkExchangeApi.PostLinkApply(appreq, ref errMsg);
                if (!applysuccess)
                    return;

                LinkSiteApplyLimitInfo linkSiteApplyLimitInfo = new LinkSiteApplyLimitInfo();
                linkSiteApplyLimitInfo.UserID = appreq.UserID;
                linkSiteApplyLimitInfo.SiteUrl = siteUrl;
                linkSiteApplyLimitInfo.OtherSiteUrl = appreq.OtherSiteUrl;
                linkSiteApplyLimitInfo.ApplyTime = DateTime.Now;
                linkSiteApplyLimitInfo.SuperApply = superapply;
                LinkSiteApplyLimit.InsertApplyInfo(linkSiteApplyLimitInfo);
            }

            internal void gw()
            {
                // This is checked first because, after a limit hit, applysuccess stays false and
                // errMsg holds the limit text.
                if (overApplyLimit)
                {
                    MessageExUtil.ShowTips(OverLimitTipsPrefix + errMsg);
                    return;
                }

                if (applysuccess)
                {
                    ToastNotificationManager.Show(gu, ApplySuccessToast, 1, new MethodInvoker(gu.OnApplySubmitted));
                    return;
                }

                MessageExUtil.ShowWarning(errMsg);
                // obj is re-enabled only on failure, so the user can try again.
                obj.Enabled = true;
            }
        }
    }
}
