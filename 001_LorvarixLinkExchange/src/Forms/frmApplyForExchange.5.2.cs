/*
 * Fetches one site's details and matching data from the link-exchange server and shows them in
 * this form's labels, then sends exchange applications in an automatic or a manual mode. Loading
 * goes from the Load handler to ApplySite; for inner-link sites it continues through BindMySite
 * into BindMyFirstUrlKeyWords, which needs the keyword combo to be filled first. The apply button
 * runs btnapplyusersalelink_Click and then ApplyForExchange. In auto mode that method checks the
 * application limits before calling the server and hands the reply to ApplySiteForChange_Result;
 * in manual mode it opens a site picker and calls QuickRegisterAndApply. Server calls run through
 * WorkThreadHelper with success and error callbacks. The fields list, LinkTypeTag, clickfiscount
 * and MySiteKeyWordsInfo carry state from one of these steps to the next.
 */
using Lorvarix.Utility.LinkExchange.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvarix.Data;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility;
using CNPOPSOFT.Controls;
using CCWin;
using System.Drawing;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Utility.Base;
using WinCommon.Net;
using WinCommon.Util;
using Lorvarix.LinkExchange.Network;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class frmApplyForExchange : CCSkinMain
    {
        /// <summary>
        /// Starts loading as soon as the form loads, so the labels keep their designer text until
        /// the server answers.
        /// </summary>
        private void frmApplyForExchange_Load(object sender, EventArgs e)
        {
            ApplySite();
        }


        /// <summary>
        /// Shows placeholder text, locks both panels, starts the spinner and requests the site
        /// given by siteid in the background. When siteid is zero or negative it does nothing, so
        /// the form stays as designed. Only the success callback enables panelmain again. The
        /// null-result path and the error callback both leave it disabled, which keeps the user
        /// from working with half-filled data.
        /// </summary>
        private void ApplySite()
        {
            if (siteid <= 0) return;
            LinkApplySiteRequestInfo req = new LinkApplySiteRequestInfo() { SiteID = siteid, UserMemberShipID = Utility.LinkExchangeClientInfo.CurrentUserID };
            lbSiteName.Text = "网址信息获取中......";
            lbSiteUrl.Text = "";
            pic.Image = null;
            // Both panels are disabled while the request runs. panelmain is enabled again only
            // after every label below has been filled.
            panelmain.Enabled = false;
            pnMySite.Enabled = false;
            LoadingCircle2.StartLoading();
            WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => LinkSiteApi.GetApplySiteInfo(req)), (r) =>
             {
                 // A result of any other type also becomes null through the as cast and is handled
                 // the same way: the failure text is shown, the spinner stops and both panels stay
                 // locked.
                 LinkApplySiteResponseInfo sr = r as LinkApplySiteResponseInfo;
                 if (sr == null)
                 {
                     lbSiteName.Text = "数据获取失败。";
                     LoadingCircle2.StopLoading();
                     return;
                 }
                 // Keeps the 360 index count in the public So360_Shoulu field, beside the label
                 // that shows it.
                 this.So360_Shoulu = sr.So360_Shoulu;
                 lbSiteName.Text = sr.SiteName;
                 lbSiteUrl.Text = sr.Name;
                 pic.Image = WinCommon.Util.DrawingHelper.Base64ToImage(sr.FavBase64);
                 lbRank.Text = Lorvarix.Data.Model.LinkExchange.SeoDataDisplay.DisplayValue(sr.BaiduRank);
                 // In these counts a negative value means there is no figure. The label then shows
                 // the placeholder text instead of the number.
                 lbYiLiao_ShouLuNum.Text = sr.Baidu_Shoulu < 0 ? "暂不统计" : sr.Baidu_Shoulu.ToString();
                 lbSo360_ShoulLu_YiLiao.Text = sr.So360_Shoulu < 0 ? "暂不统计" : sr.So360_Shoulu.ToString();
                 lbWordsNum.Text = sr.LorvarixWordsNum < 0 ? "暂不统计" : sr.LorvarixWordsNum.ToString();
                 // The apply button is disabled here. Nothing in this callback enables it again.
                 btnapplyusersalelink.Enabled = false;
                 lbSuccessNum.Text = sr.ExchangeSuccessTimes.ToString();
                 lbSuccessRate.Text = "100%";
                 // Accepted-link count. For link-exchange sites the server value is shown as it
                 // is. For other types 80 is added, and a negative value shows 80. Example:
                 // ExportLinkNum 15 on a business site shows 95; -1 shows 80.
                 int exportLinkNum = 0;
                 if (sr.SiteType == (int)WebSiteType.LinkExchange)
                     exportLinkNum = sr.ExportLinkNum;
                 else
                     exportLinkNum = sr.ExportLinkNum < 0 ? 80 : (80 + sr.ExportLinkNum);
                 lbAcceptLink.Text = exportLinkNum.ToString();
                 // Here only exactly -1 means no figure. Any other value, including other
                 // negatives, goes through SeoDataDisplay.DisplayValue.
                 lbGoogleRank.Text = sr.GooglePR == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.GooglePR);
                 lbSiteType.Text = sr.SiteType == (int)WebSiteType.Business ? "商业" : "其它";
                 lblUpdateInfo.Text = sr.LastUpdateTime;
                 // Converts the raw credit value through ServerCredit.ProcCreditScore and shows
                 // the resulting score's text.
                 CreditScore score = ServerCredit.ProcCreditScore(sr.UserCredit); tbcredit.Text = score.ToString();
                 #region 匹配结果展示
                 // Matching_So360Shoulu is compared with null, so it can be missing. Null shows
                 // the placeholder in white, 0 shows the no-match text in OrangeRed, and any other
                 // value shows the match text in Green.
                 if (sr.Matching_So360Shoulu == null)
                 {
                     lbMatching_So360ShouLuYiLiao.Text = "暂不统计";
                     lbMatching_So360ShouLuYiLiao_Page.Text = "暂不统计";
                     lbMatching_So360ShouLuYiLiao_Page.ForeColor = System.Drawing.Color.White;
                 }
                 else
                 {
                     lbMatching_So360ShouLuYiLiao.Text = sr.Matching_So360Shoulu.ToString();
                     lbMatching_So360ShouLuYiLiao_Page.Text = sr.Matching_So360Shoulu == 0 ? "无对方匹配" : "√有对方匹配";
                     lbMatching_So360ShouLuYiLiao_Page.ForeColor = sr.Matching_So360Shoulu == 0 ? Color.OrangeRed : Color.Green;
                 }
                 lbMatching_BaiduShoulu.Text = sr.Matching_BaiduShoulu < 0 ? "暂不统计" : sr.Matching_BaiduShoulu.ToString();
                 lbMatching_LorvaRixWords.Text = sr.Matching_LorvarixWordsNum < 0 ? "暂不统计" : sr.Matching_LorvarixWordsNum.ToString();
                 lbMatching_ExportLinkNum.Text = sr.Matching_ExportLinkNum < 0 ? "暂不统计" : sr.Matching_ExportLinkNum.ToString();
                 lbMatching_GooglePR.Text = sr.Matching_GooglePR == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.Matching_GooglePR);
                 lbMatching_BaiduRank.Text = sr.Matching_BaiduRank == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.Matching_BaiduRank);
                 lbMatching_WebSiteType.Text = sr.Matching_WebSiteType;
                 lbMatching_BaiduRank_Page.Text = Extension.format("{0}-{1}页", sr.Matching_BaiduRank, sr.Matching_BaiduRank);
                 // Each _Page flag follows one rule: 0 gives the no-match text in OrangeRed, and
                 // any other value gives the match text in Green.
                 lbMatching_BaiduRank_Page.Text = sr.Matching_BaiduRank_Page == 0 ? "无对方匹配" : "√有对方匹配";
                 lbMatching_BaiduRank_Page.ForeColor = sr.Matching_BaiduRank_Page == 0 ? Color.OrangeRed : Color.Green;
                 lbMatching_GooglePR_Page.Text = sr.Matching_GooglePR_Page == 0 ? "无对方匹配" : "√有对方匹配";
                 lbMatching_GooglePR_Page.ForeColor = sr.Matching_GooglePR_Page == 0 ? Color.OrangeRed : Color.Green;
                 lbMatching_BaiduIsShou_Page.Text = sr.Matching_BaiduIsShou_Page == 0 ? "无对方匹配" : "√有对方匹配";
                 lbMatching_BaiduIsShou_Page.ForeColor = sr.Matching_BaiduIsShou_Page == 0 ? Color.OrangeRed : Color.Green;
                 lbMatching_ExportLinkNum_Page.Text = sr.Matching_ExportLinkNum_Page == 0 ? "无对方匹配" : "√有对方匹配";
                 lbMatching_ExportLinkNum_Page.ForeColor = sr.Matching_ExportLinkNum_Page == 0 ? Color.OrangeRed : Color.Green;
                 lbMatching_BackLinkNum_Page.Text = sr.Matching_BackLinkNum_Page == 0 ? "无对方匹配" : "√有对方匹配";
                 lbMatching_BackLinkNum_Page.ForeColor = sr.Matching_BackLinkNum_Page == 0 ? Color.OrangeRed : Color.Green;
                 // This flag is a string, so it is compared with "0". Any other string, including
                 // an empty one, counts as a match.
                 lbMatching_WebSiteType_Page.Text = sr.Matching_WebSiteType_Page == "0" ? "无对方匹配" : "√有对方匹配";
                 lbMatching_WebSiteType_Page.ForeColor = sr.Matching_WebSiteType_Page == "0" ? Color.OrangeRed : Color.Green;
                 #endregion
                 // panelmain is enabled again only after every label is filled, so the user never
                 // sees a mix of old and new data.
                 panelmain.Enabled = true;
                 // Only inner-link sites get the my-site panel. myFirstUrlKeyWords must be set
                 // before BindMySite runs, because its callback passes that field on to
                 // BindMyFirstUrlKeyWords. Other link types replace the favicon with the crown
                 // image and leave pnMySite disabled.
                 if (sr.LinkType == (short)LinkExchangeLinkType.InnerLink)
                 {
                     pnMySite.Enabled = true;
                     myFirstUrlKeyWords = sr.MyFirstUrlKeyWords;
                     BindMySite();
                 }
                 else
                     pic.Image = Lorvarix.Data.Image.LinkExchange.Crown;
                 LoadingCircle2.StopLoading();
             }, (er) =>
             {
                 // Error callback: shows the timeout text and the crown image. Both panels stay
                 // disabled, so the user has to reopen the form.
                 lbSiteName.Text = "连接超时,请返回重新操作。";
                 pic.Image = Lorvarix.Data.Image.LinkExchange.Crown;
                 pnMySite.Enabled = false;
                 LoadingCircle2.StopLoading();
             });
        }

        /// <summary>
        /// Loads the user's own keywords for siteid into cbxMyKeyWords and sets up the progress
        /// button. MySiteKeyWordsInfo is set inside the background lambda and read in the callback.
        /// Clearing it first means that a run which never assigns it shows an empty combo, not an
        /// earlier call's list.
        /// </summary>
        private void BindMySite()
        {
            // int.Parse throws FormatException if Utility.MemberShipId or Utility.MemberID is not
            // a whole number, so the request is never sent. PageSize starts at 1000.
            MySiteRequestInfo req = new MySiteRequestInfo() { TrueUserMemberShipID = Utility.LinkExchangeClientInfo.CurrentUserID, MemberShipId = int.Parse(Utility.MemberShipId), MemberId = int.Parse(Utility.MemberID), SiteId = siteid, PageName = "MySite", PageCurrent = 1, PageSize = 1000 };
            // When this site is already in Utility.MySite, PageSize becomes 0. cursite is also
            // read again later, for the button's text and colour.
            var cursite = Utility.MySite.Where(x => x.SiteID == siteid).FirstOrDefault(); if (cursite != null) req.PageSize = 0;
            MySiteKeyWordsInfo = null;
            WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => { MySiteKeyWordsInfo = (LinkMySiteKeyWordsResponseInfo)LinkSiteApi.MySiteKeyWords(req); }), () =>
            {
                // Both controls are enabled first. The check below then turns btnApplyProgress off
                // again when there are no keywords.
                btnApplyProgress.Enabled = pnMySiteKeyWords.Enabled = true;
                if (MySiteKeyWordsInfo != null)
                    cbxMyKeyWords.DataSource = MySiteKeyWordsInfo.KeyWords;
                else cbxMyKeyWords.DataSource = null;
                // Must run after DataSource is set, because BindMyFirstUrlKeyWords searches
                // cbxMyKeyWords.Items to choose the selected entry.
                BindMyFirstUrlKeyWords(myFirstUrlKeyWords);
                // The progress button stays enabled only when the response holds at least one
                // keyword. A null response, a null list or an empty list all disable it.
                if (MySiteKeyWordsInfo == null || MySiteKeyWordsInfo.KeyWords == null || MySiteKeyWordsInfo.KeyWords.Count == 0)
                {
                    btnApplyProgress.Enabled = false;
                }
                else
                {
                    btnApplyProgress.Enabled = true;
                }
                // Text and colour depend only on whether this site is in Utility.MySite with
                // SuperApply set: IndianRed for super exchange, DodgerBlue otherwise.
                btnApplyProgress.Text = cursite != null && cursite.SuperApply ? "已成功申请超级置换\r\n查看申请进度" : "已成功申请换链\r\n查看申请进度";
                btnApplyProgress.BaseColor = cursite != null && cursite.SuperApply ? Color.IndianRed : Color.DodgerBlue;
                ToolTip1.SetToolTip(btnApplyProgress, "");
            }, (er) =>
            {
                // On a failed keyword request the progress button is disabled. The combo and panel
                // keep their earlier state.
                btnApplyProgress.Enabled = false;
            });
        }



        /// <summary>
        /// Shared working list. It is filled from ApplySiteIds split by SiteIdSeparator (site IDs
        /// as strings). applyIds swaps entries for site names, and the manual-mode error path
        /// replaces it with pieces of a server error message.
        /// </summary>
        public string[] list;
        /// <summary>
        /// Used as a Where predicate, and it changes list as it runs. The first entry that parses
        /// to x.ID is replaced by x.Name and the method returns true. With no match it returns
        /// false. Example: list {"12","abc","7"} and a site with ID 7 named "a.com" make list
        /// {"12","abc","a.com"} and return true. If list holds "7" twice, one call swaps only the
        /// first. list must not be null.
        /// </summary>
        private bool applyIds(LinkBaseResponseInfo x)
        {
            for (int i = 0; i < list.Length; i++)
                if (int.TryParse(list[i], out int id) && x.ID == id)
                {
                    list[i] = x.Name;
                    return true;
                }
            return false;
        }
        string HanZi = "";
        /// <summary>
        /// Chooses which keyword to select in cbxMyKeyWords. It takes at most the first 8
        /// comma-separated entries of Utility.MyFirstUrlKeyWords and keeps those found as
        /// substrings of KEYWORDS after trimming. It joins them with commas and selects the item
        /// whose text equals that string exactly, or item 0 if none does. Example: "a, b,c" against
        /// "xb a" keeps "a" and "b", giving "a,b". It returns early on empty KEYWORDS, on no kept
        /// entry, or on an empty combo.
        /// </summary>
        public void BindMyFirstUrlKeyWords(string KEYWORDS)
        {
            if (string.IsNullOrEmpty(KEYWORDS))
                return;
            string HanZi = "";
            if (Utility.MyFirstUrlKeyWords != null && Utility.MyFirstUrlKeyWords.Trim() != "")
            {
                // RemoveEmptyEntries drops only empty pieces. A piece of spaces trims to "", and
                // "" is contained in every string, so it is kept. The result can then be ","
                // alone, which is one character long and is left as it is.
                string[] HanZiSplite = Utility.MyFirstUrlKeyWords.Trim().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (HanZiSplite.Length > 0)
                {
                    int length = HanZiSplite.Length;
                    // Only the first 8 entries are tested. Later ones are ignored even if they
                    // match.
                    if (length > 8) length = 8;
                    for (int i = 0; i < length; i++)
                    {
                        if (KEYWORDS.Trim().Contains(HanZiSplite[i].Trim()))
                        {
                            HanZi += HanZiSplite[i].Trim() + ",";
                        }
                    }
                    // Drops the trailing comma: "a,b," becomes "a,b". A lone "," is length 1 and
                    // is left untouched.
                    if (HanZi.Length > 1)
                        HanZi = HanZi.Remove(HanZi.Length - 1);
                }
            }
            if (string.IsNullOrEmpty(HanZi))
                return;
            // This runs once BindMySite's request completes, so the items seen here are the
            // keywords it returned.
            if (cbxMyKeyWords.Items.Count <= 0)
                return;
            // Starts at 0, so the first item is selected whenever no item equals the joined
            // keywords exactly.
            int selectIndex = 0;
            for (int i = 0; i < cbxMyKeyWords.Items.Count; i++)
            {
                if (cbxMyKeyWords.Items[i].ToString() == HanZi)
                {
                    selectIndex = i;
                    break;
                }
            }
            cbxMyKeyWords.SelectedIndex = selectIndex;
        }
        /// <summary>
        /// Written by BindMySite's background lambda and read in its callback. It is null until a
        /// response of that type has been assigned.
        /// </summary>
        public LinkMySiteKeyWordsResponseInfo MySiteKeyWordsInfo = null;
        /// <summary>
        /// Copied from the site response in ApplySite before BindMySite is called, and passed to
        /// BindMyFirstUrlKeyWords once the keywords arrive.
        /// </summary>
        private string myFirstUrlKeyWords = null;
        #region 添加我的网址
        /// <summary>
        /// When the form already shows a site, the button just closes it. Otherwise it opens the
        /// super-exchange site picker with a remaining-slot count: the MaxMySiteSum config value
        /// minus the number of MySite entries with SuperApply. Example: a config value of 10 and 3
        /// such sites pass 7. int.Parse throws if the config value is not a number.
        /// </summary>
        private void btnaddmysite_Click(object sender, EventArgs e)
        {
            if (siteid > 0)
            {
                this.Close();
                return;
            }
            else
            {
                var mysitelist = Utility.MySite.Where(x => x.SuperApply).ToList();
                frmMySiteListForSuperApply form = new frmMySiteListForSuperApply("请添加新的网址申请超级置换", int.Parse(WinCommon.Util.ConfigHelper.GetValueByName("MaxMySiteSum")) - (mysitelist == null ? 0 : mysitelist.Count), this.siteurl) { siteid = 0 };
                if (form.ShowDialog() == DialogResult.OK)
                    ApplySite();
            }
        }
        #endregion
        /// <summary>
        /// Public copy of the site's 360 index count, set from the ApplySite response.
        /// </summary>
        public int So360_Shoulu = 0;
        /// <summary>
        /// Link type of the last site registered in manual mode. Auto mode counts the
        /// super-exchange limit only when this equals SaleLink.
        /// </summary>
        public int LinkTypeTag = 0;
        /// <summary>
        /// 1 only when the manual picker chose super exchange together with SaleLink, otherwise 0.
        /// It is also pushed to lb超级置换.SuperApply as a bool.
        /// </summary>
        public int SuperApplyTag = 0;
        #region 申请交换
        object lock_tag = new object();
        /// <summary>
        /// Sends an application in one of two modes. Auto mode builds a request from the filter
        /// boxes, asks the server for the application limits, may ask the user to confirm, then
        /// calls ApplyForExchange and passes the reply to ApplySiteForChange_Result. Manual mode
        /// opens the site picker and registers this site through QuickRegisterAndApply. The apply
        /// button is disabled at the start, and only the cancel path below enables it again.
        /// </summary>
        public void ApplyForExchange()
        {
            if (cbAutoMode.Checked)
            {
                btnapplyusersalelink.Enabled = false;
                // These defaults stay in place when the limit check returns nothing usable:
                // nothing is limited, and errMsg keeps its default text.
                bool applytimeslimited = false, superapplylimited = false; bool overApplyLimit = false; string errMsg = "您想要获得更多的交换？请购买会员服务！";
                // Max and Min over Utility.MySite throw InvalidOperationException when the list is
                // empty, so auto mode needs at least one own site. Empty filter boxes are sent as
                // LinkExchangeUtility.NoConditions.
                LinkApplyExchangeRequestInfo appreq = new LinkApplyExchangeRequestInfo
                {
                    ApplyMaxUrlID = int.Parse(Utility.MySite.Max(x => x.SiteID).ToString()),
                    ApplyMinUrlID = int.Parse(Utility.MySite.Min(x => x.SiteID).ToString()),
                    SiteTags = cbxsitetags.Text.Trim() == "" ? LinkExchangeUtility.NoConditions : cbxsitetags.Text.Trim(),
                    SiteType = LinkExchangeUtility.NoConditions,
                    TopLevelDomainTags = cbxtlds.Text.Trim() == "" ? LinkExchangeUtility.NoConditions : cbxtlds.Text.Trim(),
                    FilterKeySite = "",
                    UIVersion = (int)Lorvarix.Data.UIVersionDefine.UIVersion.Version2_0
                };
                bool applysuccess = false;
                WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => LinkSiteApi.CheckApplyExchangeTimesLimit(new LinkCheckApplyExchangeTimesLimitRequestInfo { Mode = (short)LinkApplyMode.Auto, UserMemberShipID = Utility.LinkExchangeClientInfo.CurrentUserID, SiteID = siteid })), (r) =>
                {
                    LinkCheckApplyExchangeTimesLimitResponseInfo applytimes = r as LinkCheckApplyExchangeTimesLimitResponseInfo;
                    if (applytimes != null)
                    {
                        // The super-exchange limit counts only when LinkTypeTag is SaleLink.
                        // Example: IsOverLimited false and IsSuperApplyLimited true with SaleLink
                        // make superapplylimited and applytimeslimited true and overApplyLimit
                        // false. With any other link type all three are false.
                        superapplylimited = applytimes.IsSuperApplyLimited && LinkTypeTag == (int)WebSiteLinkType.SaleLink;
                        applytimeslimited = applytimes.IsOverLimited || superapplylimited;
                        overApplyLimit = applytimes.IsOverLimited;
                        errMsg = applytimes.ErrMsg;
                    }
                    if (applysuccess && superapplylimited)
                    {
                        MessageBox.Show(errMsg, "剩余超级置换申请次数不足");
                        btnapplyusersalelink.Enabled = false;
                        return;
                    }
                    // When limited, the user must confirm with OK/Cancel before anything is sent.
                    // Under the super-exchange limit the message is the server's errMsg alone.
                    // Otherwise errMsg is followed by sentences that quote appreq.PageSize, with
                    // "或者" added only when the general limit is also exceeded.
                    if (applytimeslimited || applysuccess)
                    {
                        StringBuilder sb = new StringBuilder();
                        if (superapplylimited)
                        {
                            sb.Append(errMsg);
                            sb.Append(Environment.NewLine);
                        }
                        else
                        {
                            sb.Append(errMsg);
                            sb.Append("您接下来的" + appreq.PageSize + "次申请可能不会取得超级置换的成功。");
                            sb.Append(overApplyLimit ? "或者" : "");
                            sb.Append("花：" + appreq.PageSize + "积分可进行1次超级置换申请。");
                            sb.Append("您要继续吗？");
                        }
                        if (MessageBox.Show(sb.ToString(), "确本要增使用积分对该网址进行超级置换申请?", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => LinkSiteApi.ApplyForExchange(appreq)), (r1) =>
                            {
                                // The counter update runs only through the callback, and
                                // ApplySiteForChange_Result calls it only for a reply with a
                                // non-zero ApplyUrlNum.
                                ApplySiteForChange_Result(r1, (x) => { Utility.LinkExchangeClientInfo.Update("AppForExchangeCount", Utility.LinkExchangeClientInfo.CurrentUserID, appreq.PageSize); });
                            });
                        else { clickfiscount = 0; btnapplyusersalelink.Enabled = true; LoadingCircle2.StopLoading(); return; }
                    }
                    else
                        WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => LinkSiteApi.ApplyForExchange(appreq)), (r1) =>
                        {
                            ApplySiteForChange_Result(r1, (x) => { Utility.LinkExchangeClientInfo.Update("AppForExchangeCount", Utility.LinkExchangeClientInfo.CurrentUserID, appreq.PageSize); });
                        });
                });
            }
            else
            {
                // Manual mode opens the picker with the same remaining-slot count as
                // btnaddmysite_Click. On OK, list is rebuilt from ApplySiteIds split by
                // SiteIdSeparator, so both properties must be set first. A null ApplySiteIds
                // throws here.
                var mysitelist = Utility.MySite.Where(x => x.SuperApply).ToList();
                frmMySiteListForSuperApply form = new frmMySiteListForSuperApply("请选择您申请超级置换的网址", int.Parse(WinCommon.Util.ConfigHelper.GetValueByName("MaxMySiteSum")) - (mysitelist == null ? 0 : mysitelist.Count), "", 1);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string[] spstr = new string[] { SiteIdSeparator };
                    list = ApplySiteIds.Split(spstr, StringSplitOptions.RemoveEmptyEntries);
                    // A single entry: this form's siteurl, with the super-exchange choice and link
                    // type taken from the picker.
                    applychecked[] _quickadd =  {new applychecked()
                            {
                                SuperApply = form.SuperApply,
                                LinkType=form.LinkType,
                                SiteUrl = siteurl
                            }
                        };
                    LinkApplySiteRequestInfo req = new LinkApplySiteRequestInfo() { SiteID = siteid, SiteUrl = siteurl, UserMemberShipID = Utility.LinkExchangeClientInfo.CurrentUserID };
                    // The reply type chooses the path. A site response fills the labels the same
                    // way ApplySite does. A Result<AddSiteResult> reports the error through lb超级置换
                    // and may replace list.
                    WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => LinkSiteApi.QuickRegisterAndApply(_quickadd, req, false)), (r) =>
                    {
                        if (r is LinkApplySiteResponseInfo && r != null)
                        {
                            // Same label filling as ApplySite's success path, but without the
                            // favicon, the panel states or the keyword loading.
                            var sr = r as LinkApplySiteResponseInfo; btnapplyusersalelink.Enabled = false;
                            lbSiteName.Text = sr.SiteName;
                            lbSiteUrl.Text = sr.Name;
                            lbRank.Text = SeoDataDisplay.DisplayValue(sr.BaiduRank);
                            lbYiLiao_ShouLuNum.Text = sr.Baidu_Shoulu < 0 ? "暂不统计" : sr.Baidu_Shoulu.ToString();
                            lbSo360_ShoulLu_YiLiao.Text = sr.So360_Shoulu < 0 ? "暂不统计" : sr.So360_Shoulu.ToString();
                            lbWordsNum.Text = sr.LorvarixWordsNum < 0 ? "暂不统计" : sr.LorvarixWordsNum.ToString();
                            lbSuccessNum.Text = sr.ExchangeSuccessTimes.ToString();
                            lbSuccessRate.Text = "100%";
                            int exportLinkNum = 0;
                            if (sr.SiteType == (int)WebSiteType.LinkExchange)
                                exportLinkNum = sr.ExportLinkNum;
                            else
                                exportLinkNum = sr.ExportLinkNum < 0 ? 80 : (80 + sr.ExportLinkNum);
                            lbAcceptLink.Text = exportLinkNum.ToString();
                            lbGoogleRank.Text = sr.GooglePR == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.GooglePR);
                            lbSiteType.Text = sr.SiteType == (int)WebSiteType.Business ? "商业" : "其它";
                            lblUpdateInfo.Text = sr.LastUpdateTime;
                            CreditScore score = ServerCredit.ProcCreditScore(sr.UserCredit); tbcredit.Text = score.ToString();
                            #region 匹配结果展示
                            if (sr.Matching_So360Shoulu == null)
                            {
                                lbMatching_So360ShouLuYiLiao.Text = "暂不统计";
                                lbMatching_So360ShouLuYiLiao_Page.Text = "暂不统计";
                                lbMatching_So360ShouLuYiLiao_Page.ForeColor = System.Drawing.Color.White;
                            }
                            else
                            {
                                lbMatching_So360ShouLuYiLiao.Text = sr.Matching_So360Shoulu.ToString();
                                lbMatching_So360ShouLuYiLiao_Page.Text = sr.Matching_So360Shoulu == 0 ? "无对方匹配" : "√有对方匹配";
                                lbMatching_So360ShouLuYiLiao_Page.ForeColor = sr.Matching_So360Shoulu == 0 ? Color.OrangeRed : Color.Green;
                            }
                            lbMatching_BaiduShoulu.Text = sr.Matching_BaiduShoulu < 0 ? "暂不统计" : sr.Matching_BaiduShoulu.ToString();
                            lbMatching_LorvaRixWords.Text = sr.Matching_LorvarixWordsNum < 0 ? "暂不统计" : sr.Matching_LorvarixWordsNum.ToString();
                            lbMatching_ExportLinkNum.Text = sr.Matching_ExportLinkNum < 0 ? "暂不统计" : sr.Matching_ExportLinkNum.ToString();
                            lbMatching_GooglePR.Text = sr.Matching_GooglePR == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.Matching_GooglePR);
                            lbMatching_BaiduRank.Text = sr.Matching_BaiduRank == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.Matching_BaiduRank);
                            lbMatching_WebSiteType.Text = sr.Matching_WebSiteType;
                            lbMatching_BaiduRank_Page.Text = Extension.format("{0}-{1}页", sr.Matching_BaiduRank, sr.Matching_BaiduRank);
                            lbMatching_BaiduRank_Page.Text = sr.Matching_BaiduRank_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_BaiduRank_Page.ForeColor = sr.Matching_BaiduRank_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_GooglePR_Page.Text = sr.Matching_GooglePR_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_GooglePR_Page.ForeColor = sr.Matching_GooglePR_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_BaiduIsShou_Page.Text = sr.Matching_BaiduIsShou_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_BaiduIsShou_Page.ForeColor = sr.Matching_BaiduIsShou_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_ExportLinkNum_Page.Text = sr.Matching_ExportLinkNum_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_ExportLinkNum_Page.ForeColor = sr.Matching_ExportLinkNum_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_BackLinkNum_Page.Text = sr.Matching_BackLinkNum_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_BackLinkNum_Page.ForeColor = sr.Matching_BackLinkNum_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_WebSiteType_Page.Text = sr.Matching_WebSiteType_Page == "0" ? "无对方匹配" : "√有对方匹配";
                            lbMatching_WebSiteType_Page.ForeColor = sr.Matching_WebSiteType_Page == "0" ? Color.OrangeRed : Color.Green;
                            #endregion
                            // Saving LinkTypeTag here is what lets a later auto-mode limit check
                            // count the super-exchange limit for this site.
                            LinkTypeTag = sr.LinkType;
                            SuperApplyTag = (form.SuperApply && form.LinkType == (int)WebSiteLinkType.SaleLink) ? 1 : 0;
                            lb超级置换.LinkType = LinkTypeTag;
                            lb超级置换.SuperApply = SuperApplyTag == 1;
                        }
                        else if (r is Result<AddSiteResult>)
                        {
                            Result<AddSiteResult> ret = r as Result<AddSiteResult>;
                            lb超级置换.ErrMsg = ret.ErrMsg;
                            // Only when some ErrNum is positive: the first ErrMsg entry is split
                            // on commas and becomes the new list. ErrMsg must then hold at least
                            // one entry, or indexing [0] throws.
                            if (ret.Data != null && ret.Data.ErrNum.Count(x => x > 0) > 0)
                            {
                                string[] ss = ret.Data.ErrMsg[0].Split(',');
                                if (ss.Length > 0)
                                {
                                    List<string> notApply = new List<string>(ss);
                                    if (notApply.Count > 0)
                                        list = notApply.ToArray();
                                }
                            }
                            // Keeps only the text after the first "||". If there is none, the
                            // message is kept whole.
                            // Example: "E1||bad url" gives "bad url".
                            int sepIndex = ret.ErrMsg.IndexOf("||");
                            lb超级置换.ErrMsg = sepIndex < 0 ? ret.ErrMsg : ret.ErrMsg.Substring(sepIndex + 2);
                        }

                        ;
                    });
                }
            }
        }
        /// <summary>
        /// Handles an exchange reply. A LinkApplyExchangeResponseInfo with ApplyUrlNum 0 shows a
        /// warning and sets DialogResult to Abort. Otherwise the callback runs, then either a
        /// server notice (Abort) or a success message (OK and Close) is shown. A
        /// Result&lt;AddSiteResult&gt; swaps list's IDs for site names through applyIds and shows
        /// the names that matched. If this form was opened with ShowDialog, setting DialogResult
        /// closes it.
        /// </summary>
        protected void ApplySiteForChange_Result(object r1, Action<LinkApplyExchangeResponseInfo> callback)
        {
            LinkApplyExchangeResponseInfo r = r1 as LinkApplyExchangeResponseInfo;
            if (r is LinkApplyExchangeResponseInfo)
            {
                LinkApplyExchangeResponseInfo ret = r as LinkApplyExchangeResponseInfo;
                if (ret == null)
                {
                    // The warning quotes siteurl as the address pattern the user has to set up as
                    // a back link.
                    MessageBox.Show("未成功申请！请确保申请的网址已设置反向链接地址，地址模式：" + siteurl + "\r\n 请致电客服电话：400 - 555- 0100 寻求帮助。", "未成功申请换链", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.Abort;
                    return;
                }
                // A reply that applied to zero URLs gets the same warning and Abort as a missing
                // reply. The callback is not run.
                if (ret.ApplyUrlNum == 0)
                {
                    MessageBox.Show("未成功申请！请确保申请的网址已设置反向链接地址，地址模式：" + siteurl + "\r\n 请致电客服电话：400 - 555- 0100 寻求帮助。", "未成功申请换链", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.Abort;
                    return;
                }
                // The callback runs before any message box, so the caller's counter or credit
                // update happens even when the server notice follows.
                if (callback != null) callback(ret);
                // A server notice is shown only when PR_Shoulu_ByChance is positive and
                // FunctionQuery.Instance.IsServerGiveOperator is true. Closing it with OK sets
                // Abort.
                if (ret.PR_Shoulu_ByChance > 0 && FunctionQuery.Instance.IsServerGiveOperator)
                {
                    if (MessageBox.Show(ret.ErrMsg, "服务端点提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                    {
                        DialogResult = DialogResult.Abort;
                        return;
                    }
                }
                else
                {
                    // An empty ErrMsg shows a generated text with ApplyUrlNum, for example 3 gives
                    // "… 3 个友链 …". A non-empty ErrMsg is shown as it is. OK then sets DialogResult
                    // OK and closes the form.
                    if (MessageBox.Show(string.IsNullOrEmpty(ret.ErrMsg) ? string.Format("恭喜您！您申请的 {0} 个友链自动通过发回申请给申请提交者，快去看看吧！", ret.ApplyUrlNum) : ret.ErrMsg, "您已收到回复", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
            else if (r1 is Result<AddSiteResult>)
            {
                Result<AddSiteResult> ret = r1 as Result<AddSiteResult>;
                if (list == null || list.Length <= 0) return;
                // Drops the first two characters and splits the rest on "/", ",", space and ";".
                // Example: "E:12,34" becomes "12,34", then ["12","34"]. The pieces are only
                // checked for being non-empty. An ErrMsg shorter than two characters throws
                // ArgumentOutOfRangeException.
                string erstr = ret.ErrMsg.Remove(0, 2);
                string[] sp = { "/", ",", " ", ";" };
                string[] item = erstr.Split(sp, StringSplitOptions.RemoveEmptyEntries);
                if (item == null || item.Length == 0) return;
                // ToArray forces applyIds to run for every own site, and that swaps matching IDs
                // in list for site names as a side effect.
                var ss = Utility.MySite.Where(x => applyIds(x)).ToArray();
                if (ss.Length > 0)
                {
                    // Keeps only the entries that do not parse as integers, which are the
                    // swapped-in names. Example: {"12","7"} with site 7 named "a.com" becomes
                    // {"12","a.com"} and then {"a.com"}, so the message shows "a.com".
                    list = list.Where(x => !int.TryParse(x, out int k)).ToArray();
                    StringBuilder sb = new StringBuilder();
                    foreach (var last in list)
                        sb.AppendFormat("{0},", last);
                    if (sb.ToString().Length != 0 && sb.ToString().EndsWith(","))
                        sb = sb.Remove(sb.Length - 1, 1);
                    // The dialog's button says cancel when the apply button is enabled, and close
                    // otherwise. The close button is added only in the first case.
                    MssageBox mb3 = new MssageBox() { GiveButtonText = btnapplyusersalelink.Enabled ? "取消" : "关闭" }; if (btnapplyusersalelink.Enabled) mb3.ShowCloseButton = true;
                    mb3.InitForm(Utility.ErrMessage.From(sb.ToString()), 0);
                    if (mb3.ShowDialog() == DialogResult.OK)
                    {
                        // Applytagry 0 re-registers all own sites through UrlMenAndMouseUp, but
                        // only while the apply button is enabled. Any other value runs this method
                        // again with the same reply.
                        if (mb3.Applytagry == 0)
                        {
                            if (btnapplyusersalelink.Enabled)
                                UrlMenAndMouseUp();
                        }
                        else
                            ApplySiteForChange_Result(r1, callback);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Registers every Utility.MySite entry at once through QuickRegisterAndApply, each with
        /// its own SuperApply and LinkType flags. list is rebuilt from ApplySiteIds first. A
        /// LinkResult reply sets Abort and reports success or failure. A
        /// Result&lt;AddSiteResult&gt; reply shows either its message or a summary of super, normal
        /// and failed counts.
        /// </summary>
        private void UrlMenAndMouseUp()
        {
            applychecked[] mysitessuperapply = Utility.MySite.Select(y => new applychecked()
            {
                SuperApply = y.SuperApply,
                LinkType = y.LinkType,
                SiteUrl = y.Name
            }).ToArray();
            if (mysitessuperapply != null)
            {
                string[] spstr = new string[] { SiteIdSeparator };
                list = ApplySiteIds.Split(spstr, StringSplitOptions.RemoveEmptyEntries);
            }
            WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => LinkSiteApi.QuickRegisterAndApply(mysitessuperapply, new LinkApplySiteRequestInfo() { SiteID = siteid, SiteUrl = siteurl, UserMemberShipID = Utility.LinkExchangeClientInfo.CurrentUserID }, false)), (r) =>
            {
                if (r is LinkResult && r != null)
                {
                    DialogResult = DialogResult.Abort;
                    // The count in the message comes from the radio buttons: rbaq gives 5, rbr 10,
                    // rbs 20, and none of them an empty string.
                    LinkResult _rl = r as LinkResult; string num = rbaq.Checked ? "5" : rbr.Checked ? "10" : rbs.Checked ? "20" : "";
                    if (_rl.ResultInt == 1)
                        MessageBox.Show(_rl.ResultStr + " 提交" + num + "个换链申请成功！");
                    else MessageBox.Show("提交" + num + "个换链申请成失败,请重试！");
                }
                else if (r is Result<AddSiteResult>)
                {
                    Result<AddSiteResult> ret = r as Result<AddSiteResult>;
                    // No positive ErrNum: a null ErrMsg means failure (Abort); otherwise ErrMsg is
                    // shown with "||" removed and DialogResult becomes OK.
                    if (ret.Data == null || ret.Data.ErrNum.Count(x => x > 0) <= 0)
                    {
                        MessageBox.Show(ret.ErrMsg == null ? "提交" + mysitessuperapply.Length + "个换链申请成失败,请重试！" : ret.ErrMsg.Replace("||", ""), ret.ErrMsg == null ? "申请失败" : "申请成功");
                        DialogResult = ret.ErrMsg == null ? DialogResult.Abort : DialogResult.OK;
                        return;
                    }
                    // Successes are the total minus SuperApplyNum minus the non-empty error
                    // entries. Example: 10 sites, SuperApplyNum 2 and 3 error messages give "2 … 5
                    // … 3".
                    StringBuilder sb = new StringBuilder("您选择的 ");
                    sb.AppendFormat("{0}个超级置换和", ret.Data.SuperApplyNum);
                    sb.AppendFormat("{0}个换链申请成功，", mysitessuperapply.Length - ret.Data.SuperApplyNum - ret.Data.ErrMsg.Count(x => !string.IsNullOrEmpty(x)));
                    sb.AppendFormat("{0}个失败。{1}", ret.Data.ErrMsg.Count(x => !string.IsNullOrEmpty(x)), ret.Data.ErrMsg.Count(x => !string.IsNullOrEmpty(x)) == 0 ? "" : "用户名错误，请检查!\r\n有以下问题:\r\n");
                    MssageBox mb3 = new MssageBox() { GiveButtonText = "关闭" };
                    mb3.InitForm(sb.ToString(), ret.Data.ErrMsg, 1);
                    if (mb3.ShowDialog() == DialogResult.OK)
                    {
                        DialogResult = DialogResult.Abort;
                    }
                }
            });
        }
        /// <summary>
        /// Counts apply-button clicks for clickCount. Cancelling the auto-mode confirmation sets it
        /// back to 0.
        /// </summary>
        int clickfiscount = 0;
        /// <summary>
        /// Flips on every tenth click. It decides whether that click resets the button text.
        /// </summary>
        bool btntag = false;
        Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkApplySite_MySiteUrl mysitenow = null;
        #region 反向链接信息点击事件
        frmPleaseBuyVIP fr = null;
        /// <summary>
        /// One handler for two buttons, told apart by the control's Name. sender must be a Button,
        /// or the cast throws InvalidCastException. Adding a URL with OK reloads the site through
        /// ApplySite.
        /// </summary>
        private void btnOperateGetMoreMySiteInfo_Click(object sender, EventArgs e)
        {
            switch (((Button)sender).Name)
            {
                case "btnOperateGetMoreMySiteInfo":
                    {
                        VipBuyHelper.OpenBuypage(0, cn.VIPUserType.VIP, fr);
                    }
                    break;
                case "btnAddurlMysite":
                    {
                        frmAddMyUrl form = new frmAddMyUrl();
                        DialogResult d = form.ShowDialog();
                        if (d == DialogResult.OK)
                            ApplySite();
                    }
                    break;
                default: break;
            }
        }
        #endregion
        private void frmAddLink_Shown(object sender, EventArgs e)
        {
            // Sets the shared Utility.TryWantToAppForExchange flag once the form has been shown.
            Utility.TryWantToAppForExchange = true;
        }
        object lock_obj = new object();
        /// <summary>
        /// Under lock_obj, increments the counter. Every tenth click flips btntag, and the text is
        /// reset only when btntag was true before the flip. Example: click 10 turns btntag on and
        /// changes nothing; click 20 resets the text and turns it off. So the reset happens on
        /// clicks 20, 40, 60 and so on.
        /// </summary>
        private void clickCount()
        {
            lock (lock_obj)
            {
                clickfiscount++; int click = clickfiscount;
                if (click % 10 == 0)
                {
                    if (btntag)
                        btnapplyusersalelink.Text = "我要换链";
                    btntag = !btntag;
                }
            }
        }
        bool autotag = true;
        /// <summary>
        /// clickCount runs before the text is extended, so a reset on a twentieth click removes the
        /// suffixes that earlier clicks appended and the new suffix is added after it.
        /// </summary>
        private void btnapplyusersalelink_Click(object sender, EventArgs e)
        {

            LoadingCircle2.StartLoading();
            clickCount();
            btnapplyusersalelink.Enabled = false;
            // Each click appends another line to the button text. Only clickCount's periodic reset
            // removes these lines.
            btnapplyusersalelink.Text = btnapplyusersalelink.Text + "\r\n正在为您匹配最优链接";
            ApplyForExchange();


        }
        /// <summary>
        /// Site address used in the manual-mode requests and quoted in the failure warning.
        /// </summary>
        public string siteurl = "";
        /// <summary>
        /// Site IDs joined by SiteIdSeparator. Both must be set before the manual apply or
        /// UrlMenAndMouseUp split them into list.
        /// </summary>
        public string ApplySiteIds { get; set; }
        public string SiteIdSeparator { get; set; }

        
        #region 申请交换
        /// <summary>
        /// Builds the same auto-mode request as ApplyForExchange, with these differences. Under the
        /// super-exchange limit it stops with a message. Otherwise it sends without asking the
        /// user. After the reply it awards credit through the callback, updates AppForExchangeCount
        /// whatever the outcome, and fills the plan text with AutoModeText. In manual mode a
        /// successful registration awards credit, shows a message and notifies the owner form.
        /// </summary>
        public void ApplyForExchange_Again()
        {
            if (cbAutoMode.Checked)
            {
                btnapplyusersalelink.Enabled = false;
                bool applytimeslimited = false, superapplylimited = false; bool overApplyLimit = false; string errMsg = "您想要获得更多的交换？请购买会员服务！";
                LinkApplyExchangeRequestInfo appreq = new LinkApplyExchangeRequestInfo
                {
                    ApplyMaxUrlID = int.Parse(Utility.MySite.Max(x => x.SiteID).ToString()),
                    ApplyMinUrlID = int.Parse(Utility.MySite.Min(x => x.SiteID).ToString()),
                    SiteTags = cbxsitetags.Text.Trim() == "" ? LinkExchangeUtility.NoConditions : cbxsitetags.Text.Trim(),
                    SiteType = LinkExchangeUtility.NoConditions,
                    TopLevelDomainTags = cbxtlds.Text.Trim() == "" ? LinkExchangeUtility.NoConditions : cbxtlds.Text.Trim(),
                    FilterKeySite = "",
                    UIVersion = (int)Lorvarix.Data.UIVersionDefine.UIVersion.Version2_0
                };
                WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => LinkSiteApi.CheckApplyExchangeTimesLimit(new LinkCheckApplyExchangeTimesLimitRequestInfo { Mode = (short)LinkApplyMode.Auto, UserMemberShipID = Utility.LinkExchangeClientInfo.CurrentUserID, SiteID = siteid })), (r) =>
                {
                    LinkCheckApplyExchangeTimesLimitResponseInfo applytimes = r as LinkCheckApplyExchangeTimesLimitResponseInfo;
                    if (applytimes != null)
                    {
                        superapplylimited = applytimes.IsSuperApplyLimited && LinkTypeTag == (int)WebSiteLinkType.SaleLink;
                        applytimeslimited = applytimes.IsOverLimited || superapplylimited;
                        overApplyLimit = applytimes.IsOverLimited;
                        errMsg = applytimes.ErrMsg;
                    }
                    // Only the super-exchange limit stops this path. Exceeding the general limit
                    // alone does not block sending.
                    if (superapplylimited)
                    {
                        MessageBox.Show(errMsg, "剩余超级置换申请次数不足");
                        btnapplyusersalelink.Enabled = false;
                        return;
                    }
                    WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() =>
                    {
                        LoadingCircle2.StartLoading();
                        return LinkSiteApi.ApplyForExchange(appreq);
                    }), (r1) =>
                    {
                        // Credit is ServerCredit.ApplySuccessByFriendSite when PR_Shoulu_ByChance
                        // is positive, and ServerCredit.ApplySuccess otherwise. It is awarded only
                        // for replies with a non-zero ApplyUrlNum.
                        ApplySiteForChange_Result(r1, (x) => {
                            LinkSiteApi.CreditScoreProduce(LinkExchangeClientInfo.CurrentUserID, x.PR_Shoulu_ByChance > 0 ? ServerCredit.ApplySuccessByFriendSite : ServerCredit.ApplySuccess, "申请了交换");
                        });
                        // Unlike ApplyForExchange, this update runs even when the reply was a
                        // failure. Any exception is swallowed so that AutoModeText still runs.
                        try
                        {
                            Utility.LinkExchangeClientInfo.Update("AppForExchangeCount", Utility.LinkExchangeClientInfo.CurrentUserID, appreq.PageSize);
                        }
                        catch { }
                        // AutoModeText is run through DispatcherInvokeIfRequired, which calls it
                        // on the controls' thread when needed.
                        WorkThreadHelper.Instance.DispatcherInvokeIfRequired(() => AutoModeText(appreq.PageSize));
                    });
                });
            }
            else
            {
                var mysitelist = Utility.MySite.Where(x => x.SuperApply).ToList();
                frmMySiteListForSuperApply form = new frmMySiteListForSuperApply("请选择您申请超级置换的网址", int.Parse(WinCommon.Util.ConfigHelper.GetValueByName("MaxMySiteSum")) - (mysitelist == null ? 0 : mysitelist.Count), "", 1);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string[] spstr = new string[] { SiteIdSeparator };
                    list = ApplySiteIds.Split(spstr, StringSplitOptions.RemoveEmptyEntries);
                    applychecked[] _quickadd = {new applychecked()
                            {
                                SuperApply = form.SuperApply,
                                LinkType=form.LinkType,
                                SiteUrl = siteurl
                            }
                        };
                    WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() =>
                    {
                        LoadingCircle2.StartLoading();
                        return LinkSiteApi.QuickRegisterAndApply(_quickadd, new LinkApplySiteRequestInfo() { SiteID = siteid, SiteUrl = siteurl, UserMemberShipID = Utility.LinkExchangeClientInfo.CurrentUserID }, false);
                    }), (r) =>
                    {
                        if (r is LinkApplySiteResponseInfo && r != null)
                        {
                            var sr = r as LinkApplySiteResponseInfo; btnapplyusersalelink.Enabled = false;
                            lbSiteName.Text = sr.SiteName;
                            lbSiteUrl.Text = sr.Name;
                            lbRank.Text = SeoDataDisplay.DisplayValue(sr.BaiduRank);
                            lbYiLiao_ShouLuNum.Text = sr.Baidu_Shoulu < 0 ? "暂不统计" : sr.Baidu_Shoulu.ToString();
                            lbSo360_ShoulLu_YiLiao.Text = sr.So360_Shoulu < 0 ? "暂不统计" : sr.So360_Shoulu.ToString();
                            lbWordsNum.Text = sr.LorvarixWordsNum < 0 ? "暂不统计" : sr.LorvarixWordsNum.ToString();
                            lbSuccessNum.Text = sr.ExchangeSuccessTimes.ToString();
                            lbSuccessRate.Text = "100%";
                            int exportLinkNum = 0;
                            if (sr.SiteType == (int)WebSiteType.LinkExchange)
                                exportLinkNum = sr.ExportLinkNum;
                            else
                                exportLinkNum = sr.ExportLinkNum < 0 ? 80 : (80 + sr.ExportLinkNum);
                            lbAcceptLink.Text = exportLinkNum.ToString();
                            lbGoogleRank.Text = sr.GooglePR == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.GooglePR);
                            lbSiteType.Text = sr.SiteType == (int)WebSiteType.Business ? "商业" : "其它";
                            lblUpdateInfo.Text = sr.LastUpdateTime;
                            CreditScore score = ServerCredit.ProcCreditScore(sr.UserCredit); tbcredit.Text = score.ToString();
                            #region 匹配结果展示
                            if (sr.Matching_So360Shoulu == null)
                            {
                                lbMatching_So360ShouLuYiLiao.Text = "暂不统计";
                                lbMatching_So360ShouLuYiLiao_Page.Text = "暂不统计";
                                lbMatching_So360ShouLuYiLiao_Page.ForeColor = System.Drawing.Color.White;
                            }
                            else
                            {
                                lbMatching_So360ShouLuYiLiao.Text = sr.Matching_So360Shoulu.ToString();
                                lbMatching_So360ShouLuYiLiao_Page.Text = sr.Matching_So360Shoulu == 0 ? "无对方匹配" : "√有对方匹配";
                                lbMatching_So360ShouLuYiLiao_Page.ForeColor = sr.Matching_So360Shoulu == 0 ? Color.OrangeRed : Color.Green;
                            }
                            lbMatching_BaiduShoulu.Text = sr.Matching_BaiduShoulu < 0 ? "暂不统计" : sr.Matching_BaiduShoulu.ToString();
                            lbMatching_LorvaRixWords.Text = sr.Matching_LorvarixWordsNum < 0 ? "暂不统计" : sr.Matching_LorvarixWordsNum.ToString();
                            lbMatching_ExportLinkNum.Text = sr.Matching_ExportLinkNum < 0 ? "暂不统计" : sr.Matching_ExportLinkNum.ToString();
                            lbMatching_GooglePR.Text = sr.Matching_GooglePR == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.Matching_GooglePR);
                            lbMatching_BaiduRank.Text = sr.Matching_BaiduRank == -1 ? "暂不统计" : SeoDataDisplay.DisplayValue(sr.Matching_BaiduRank);
                            lbMatching_WebSiteType.Text = sr.Matching_WebSiteType;
                            lbMatching_BaiduRank_Page.Text = Extension.format("{0}-{1}页", sr.Matching_BaiduRank, sr.Matching_BaiduRank);
                            lbMatching_BaiduRank_Page.Text = sr.Matching_BaiduRank_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_BaiduRank_Page.ForeColor = sr.Matching_BaiduRank_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_GooglePR_Page.Text = sr.Matching_GooglePR_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_GooglePR_Page.ForeColor = sr.Matching_GooglePR_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_BaiduIsShou_Page.Text = sr.Matching_BaiduIsShou_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_BaiduIsShou_Page.ForeColor = sr.Matching_BaiduIsShou_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_ExportLinkNum_Page.Text = sr.Matching_ExportLinkNum_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_ExportLinkNum_Page.ForeColor = sr.Matching_ExportLinkNum_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_BackLinkNum_Page.Text = sr.Matching_BackLinkNum_Page == 0 ? "无对方匹配" : "√有对方匹配";
                            lbMatching_BackLinkNum_Page.ForeColor = sr.Matching_BackLinkNum_Page == 0 ? Color.OrangeRed : Color.Green;
                            lbMatching_WebSiteType_Page.Text = sr.Matching_WebSiteType_Page == "0" ? "无对方匹配" : "√有对方匹配";
                            lbMatching_WebSiteType_Page.ForeColor = sr.Matching_WebSiteType_Page == "0" ? Color.OrangeRed : Color.Green;
                            #endregion
                            // Super exchange with SaleLink awards twice
                            // ServerCredit.SuperApplySuccess. Every other choice awards
                            // ServerCredit.ApplySuccessByFriendSite.
                            if (form.SuperApply && form.LinkType == (int)WebSiteLinkType.SaleLink)
                            {
                                LinkSiteApi.CreditScoreProduce(LinkExchangeClientInfo.CurrentUserID, ServerCredit.SuperApplySuccess * 2, "申请了一次超级置换");
                                MessageBox.Show("提交1个超级置换成功！\r\n第一次超级置换会再-10积分。\r\n换链成功后再+55积分。");
                            }
                            else
                            {
                                LinkSiteApi.CreditScoreProduce(LinkExchangeClientInfo.CurrentUserID, ServerCredit.ApplySuccessByFriendSite, "申请了一次换链");
                                MessageBox.Show("申请换链成功，请为交换对象回链。", "换链成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            LoadingCircle2.StopLoading();
                            ((Lorvarix.LinkExchange.Main.frmMySiteList)Owner).ShowMb(0);
                        }
                        else if (r is Result<AddSiteResult>)
                        {
                            Result<AddSiteResult> ret = r as Result<AddSiteResult>;
                            if (ret.Data == null || ret.Data.ErrNum.Count(x => x > 0) <= 0)
                            {
                                MessageBox.Show(ret.ErrMsg == null ? "提交" + _quickadd.Length + "个换链申请成失败,请重试！" : ret.ErrMsg.Replace("||", ""), ret.ErrMsg == null ? "申请失败" : "申请成功");
                                DialogResult = ret.ErrMsg == null ? DialogResult.Abort : DialogResult.OK;
                                return;
                            }
                            StringBuilder sb = new StringBuilder("您选择的 ");
                            sb.AppendFormat("{0}个超级置换和", ret.Data.SuperApplyNum);
                            // Same summary as in UrlMenAndMouseUp. The total here is
                            // _quickadd.Length, which is 1.
                            sb.AppendFormat("{0}个换链申请成功，", _quickadd.Length - ret.Data.SuperApplyNum - ret.Data.ErrMsg.Count(x => !string.IsNullOrEmpty(x)));
                            sb.AppendFormat("{0}个失败。{1}", ret.Data.ErrMsg.Count(x => !string.IsNullOrEmpty(x)), ret.Data.ErrMsg.Count(x => !string.IsNullOrEmpty(x)) == 0 ? "" : "用户名错误，请检查!\r\n有以下问题:\r\n");
                            MssageBox mb31 = new MssageBox() { GiveButtonText = "关闭" };
                            mb31.InitForm(sb.ToString(), ret.Data.ErrMsg, 1);
                            if (mb31.ShowDialog() == DialogResult.OK)
                            {
                                DialogResult = DialogResult.Abort;
                            }
                        }
                    });
                }
            }


        }
        #endregion

        /// <summary>
        /// Plays the message sound, then chooses one label by pagesize: 11–20 fills auto24P, 6–10
        /// fills auto10P, and 1–5 fills auto5p. Zero, negative or over 20 changes no text. In the
        /// first range, pagesize/4f is a float. Example: 14 shows 3.5 and 3.5*20 = 70, while 16
        /// shows 4 and 80.
        /// </summary>
        private void AutoModeText(int pagesize)
        {
            SoundHelper.PlayMessage();
            if (pagesize <= 20 && pagesize > 10)
            {
                auto24P.Text = "\r\n优易为您提供了2种做优置换方案:\r\n\r\n方案1：耗时较少，公平置换。\r\n包括：\r\n1个PR7单页快照。\r\n2个PR6带LOGO备案。\r\n5个PR5内容单页。\r\n20个PR4内容单页。\r\n40个PR3内容单页。\r\n40个PR2留言单页。\r\n115个历史最悠久的一批优易会员老不死。\r\n\r\n方案2：会员价置换，给排名留一条路。\r\n忘记方案1：\r\n按照他说的去做。\r\n" + pagesize / 4f + "个超级置换链接（" + pagesize + "个PR5或以上页面）\r\n3个（网球）PR2页面（无链接）\r\n在（网球）PR2页面添加" + pagesize + "个同行链接（+" + (pagesize / 4f) * 20 + "排名\r\n";
                lbPlan1.Text = "方案1";
                lbPlan2.Text = "方案2";
            }
            else if (pagesize > 5)
            {
                auto10P.Text = "\r\n优易为您提供了2种做优置换方案:\r\n\r\n方案1：耗时较少，公平置换。\r\n包括：\r\n1个PR7单页快照。\r\n2个PR6带LOGO备案。\r\n5个PR5内容单页。\r\n20个PR4内容单页。\r\n40个PR3内容单页。\r\n40个PR2留言单页。\r\n115个历史最悠久的一批优易会员老不死。\r\n\r\n方案2：PR直升通道，赶快下手吧。\r\n忘记方案1：\r\n按照他说的去做。\r\n1个超级置换（15个PR5或以上页面）\r\n" + pagesize + "个页面（网球）PR2留言页无链接\r\n" + pagesize + "个（网球）PR2留言页添加匹配链接\r\n健康无污染！\r\n";
                lbPlan1.Text = "方案1";
                lbPlan2.Text = "方案2";
            }
            else if (pagesize > 0)
            {
                auto5p.Text = "\r\n\r\n1个超级置换（15个PR5或以上页面）\r\n" + pagesize + "个页面（优易）PR2留言页无链接\r\n" + pagesize + "个（优易）PR2留言页添加匹配链接\r\n健康无污染！\r\n";
            }
        }

        /// <summary>
        /// Keeps s1 the same size as the form.
        /// </summary>
        private void frmApplyForExchange_Resize(object sender, EventArgs e)
        {
            s1.Width = this.Width;
            s1.Height = this.Height;
        }

        public LinkApplySiteResponseInfo ApplySiteInfo = null;

        private void btncanhelp_Click(object sender, EventArgs e)
        {
            // Shows the stored total that the user can offer, so it can be edited and sent with
            // btncanhelp1.
            tbcanhelptotaltimes.Text = Utility.LinkExchangeClientInfo.AppForExchangeCount.ToString();
        }

        private void btncanhelp1_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the text box holds a whole number.
            if (!int.TryParse(tbcanhelptotaltimes.Text, out int count)) return;
            // The wording is "添加" when the stored count is 0, and "修改" otherwise.
            LinkWantApplyForExchangeRequestInfo req = new LinkWantApplyForExchangeRequestInfo()
            {
                AppForExchangeCount = count,
                UserMemberShipID = Utility.LinkExchangeClientInfo.CurrentUserID
            }; string add = Utility.LinkExchangeClientInfo.AppForExchangeCount == 0 ? "添加" : "修改";
            // The background result is true only when the server's ResultInt is 1. On true, the
            // text box is parsed again and stored locally, then a message is shown. On false
            // nothing changes.
            WorkThreadHelper.Instance.StartWork(ThreadWork.AddNewWork(() => LinkSiteApi.AddOrModifyWantAppForExchangeCount(req).ResultInt == 1), sender, (r) =>
            {
                if (r)
                {
                    Utility.LinkExchangeClientInfo.AppForExchangeCount = int.Parse(tbcanhelptotaltimes.Text);

                    MessageBox.Show("您已成功" + add + "交换链接的可提供总次数！");
                }
            });
        }
    }


}
