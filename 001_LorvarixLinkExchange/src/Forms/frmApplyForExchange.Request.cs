using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange.Api;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// The parts of the apply dialog that no piece held: loading the target site and the own
    /// sites, the keyword loader, the apply worker's state and the close after a successful
    /// application.
    /// </summary>
    public partial class frmApplyForExchange
    {
        /// <summary>
        /// Loads the target site's details and the own sites that can apply to it.
        /// </summary>
        private void InvokeMethod_CommonExchangeDataAndForbidden()
        {
            applySiteResponse = LinkSiteApi.GetApplySiteInfo(RequestInfo);
            mySiteUrls = applySiteResponse != null && applySiteResponse.MyUrlList != null
                ? applySiteResponse.MyUrlList
                : new List<LinkApplySite_MySiteUrl>();
        }

        /// <summary>
        /// Shows the target site, lists the own sites (the one chosen in the hall first) and
        /// loads the keywords of the selected one.
        /// </summary>
        private void InvokeMethod_ForbiddenWords()
        {
            loadingCircle.Hide();
            if (applySiteResponse == null)
            {
                btnApply.Enabled = false;
                return;
            }
            linkLabel1.Text = applySiteResponse.SiteUrl;
            label13.Text = applySiteResponse.SiteName;
            label8.Text = applySiteResponse.ExchangeSuccessTimes.ToString();
            label5.Text = applySiteResponse.BaiduRank.ToString();
            cboMySite.DisplayMember = "SiteUrl";
            cboMySite.DataSource = mySiteUrls;
            int selected = mySiteUrls.FindIndex(x => x.SiteUrl == SelectedUrl);
            if (mySiteUrls.Count > 0)
            {
                cboMySite.SelectedIndex = selected < 0 ? 0 : selected;
                LoadKeyWords();
            }
        }

        /// <summary>Closes the dialog once the application has been sent.</summary>
        private void OnApplySubmitted()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 读取网站关键词: gs fetches the keywords of the chosen own site, gt shows them.
        /// </summary>
        private sealed class ba
        {
            internal frmApplyForExchange gr;
            internal MySiteRequestInfo req;
            internal LinkApplySite_MySiteUrl cursite;

            internal void gs()
            {
                gr.keyWordsResponse = LinkSiteApi.MySiteKeyWords(req);
            }

            internal void gt()
            {
                bool hasKeyWords = gr.keyWordsResponse != null && gr.keyWordsResponse.KeyWords != null && gr.keyWordsResponse.KeyWords.Count > 0;
                gr.cboKeyWords.DataSource = hasKeyWords ? gr.keyWordsResponse.KeyWords : null;
                gr.btnApply.Text = "申请互换";
                gr.btnApply.Enabled = hasKeyWords && cursite.SiteUrl.Length > 0;
                gr.cboSiteType.Enabled = true;
            }
        }

        /// <summary>
        /// 申请交换: the state that gv (limits and post) and gw (result) share.
        /// </summary>
        private sealed partial class bb
        {
            internal frmApplyForExchange gu;
            internal string errMsg;
            internal Button obj;
            internal LinkApplyExchangeRequestInfo appreq;
            internal bool applysuccess;
            internal bool superapply;
            internal string siteUrl;
            internal bool overApplyLimit;
            internal bool applytimeslimited;
            internal bool superapplylimited;
        }
    }
}
