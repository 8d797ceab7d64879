/*
 * Handles a click that submits a link-exchange application for the site URL in the text box. It
 * first checks two daily limits, one per site and one for super applications, and posts to the API
 * only when neither is reached. A successful post is then recorded through LinkSiteApplyLimit.
 * Finally it shows one of three results: a limit message, a success toast, or a warning with the
 * error text.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.DBModel;
using Lorvarix.Data.Model.User;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using CCWin;
using SkinResource.SkinControl;
using System;
using System.Windows.Forms;
using WinCommon;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class frmApplyForExchange : CCSkinMain
    {
        /// <summary>
        /// 提交交换申请
        /// </summary>
        private void EditLicense_Click(object sender, EventArgs e)
        {
            Button ctl = (Button)sender;
            // Empty or whitespace-only input stops here, before any limit check or request is
            // made.
            if (skinTextBox1.Text.Trim().Length == 0)
            {
                MessageExUtil.ShowTips("请输入网站地址");
                skinTextBox1.Focus();
                return;
            }
            var siteUrl = skinTextBox1.Text.Trim();
            var appreq = new LinkApplyExchangeRequestInfo() 
            {
                UserID = Model.MyExchangeUserID,
                SiteUrl = siteUrl
            };           
            bool superapply = superApply.Checked;
            //申请，次数限制
            bool applytimeslimited = VIPLimit.MaxExchangeTimesPerSitePerDay > 0
                && LinkSiteApplyLimit.GetCurDateApplyTimes(appreq.SiteUrl) >= VIPLimit.MaxExchangeTimesPerSitePerDay;
            // A limit of zero or less turns its check off. With a limit of 3 and 3 applications
            // already counted today, the flag becomes true.
            bool superapplylimited = VIPLimit.MaxSuperExchangeTimesPerDay > 0
                && LinkSiteApplyLimit.GetCurDateSuperApplyTimes() >= VIPLimit.MaxSuperExchangeTimesPerDay;
            bool overApplyLimit = false;
            string errMsg = "";
            bool applysuccess = false;
            if (!superapplylimited && !applytimeslimited)
            {
                // On failure the API fills errMsg, and that text is what the warning at the end
                // shows.
                applysuccess = LinkExchangeApi.PostLinkApply(appreq, out errMsg);
            }
            else
            {
                overApplyLimit = true;
                // When both limits are reached, the super-apply message is the one shown.
                errMsg = superapplylimited ? VIPLimit.MaxSuperExchangeTimesLimitTips() : VIPLimit.MaxExchangeTimesLimitTips();
            }
            if (applysuccess)
            {
                // Only a successful post is recorded, with the current time and whether super
                // apply was checked.
                var mdl = new LinkSiteApplyLimitInfo();
                mdl.UserID = appreq.UserID;
                mdl.SiteUrl = siteUrl;
                mdl.OtherSiteUrl = appreq.OtherSiteUrl;
                mdl.ApplyTime = DateTime.Now;
                mdl.SuperApply = superapply;
                LinkSiteApplyLimit.InsertApplyInfo(mdl);
            }

            if (overApplyLimit)
            {
                MessageExUtil.ShowTips("申请受限：" + errMsg);
                return;
            }
            if (applysuccess)
            {
                // OnApplySubmitted is passed to the toast as its callback, and the method returns
                // without re-enabling the button.
                ToastNotificationManager.Show(this, "提交申请成功。请保持客户端在线（无需关闭客户端）。", 1, new MethodInvoker(OnApplySubmitted));
                return;
            }
            // On an API failure, the error is shown and the button is enabled so the user can try
            // again.
            MessageExUtil.ShowWarning(errMsg);
            ctl.Enabled = true;
        }
    }
}
