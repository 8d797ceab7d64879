/*
 * Fills the exchange-application dialog from the response object in RequestInfo and lets the user
 * pick one of their own sites. GetMySiteApplyInfo or ReloadMySiteApplyInfo must run first, because
 * they set SiteApplyInfo and MyUrlList, which BindAllData then reads to fill the labels, the site
 * combo box and the keyword list. BindMySiteList reuses MyUrlList to rebind the combo box and
 * turns the Apply button on or off. SaveAndClose ends the dialog with an OK result for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CCWin;
using Lorvarix.Data.DAL.LinkExchange;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 申请换链窗体
    /// </summary>
    public partial class frmApplyForExchange : CCSkinMain
    {
        /// <summary>
        /// 获取用户的站点信息
        /// </summary>
        private void GetMySiteApplyInfo()
        {
            // The explicit cast throws if RequestInfo holds another type. A null RequestInfo
            // leaves SiteApplyInfo null and keeps the previous MyUrlList.
            SiteApplyInfo = (Data.Model.LinkExchange.ApiResponse.LinkApplySiteResponseInfo)RequestInfo;
            if (SiteApplyInfo != null)
            {
                MyUrlList = SiteApplyInfo.MyUrlList;
            }
        }

        /// <summary>
        /// 重新获取用户的站点信息
        /// </summary>
        private void ReloadMySiteApplyInfo()
        {
            // Same steps as GetMySiteApplyInfo: it reads RequestInfo again and replaces
            // SiteApplyInfo and MyUrlList.
            SiteApplyInfo = (Data.Model.LinkExchange.ApiResponse.LinkApplySiteResponseInfo)RequestInfo;
            if (SiteApplyInfo != null)
            {
                MyUrlList = SiteApplyInfo.MyUrlList;
            }
        }

        /// <summary>
        /// 绑定所有数据
        /// </summary>
        private void BindAllData()
        {
            // Any exception in the block ends in the catch below, which shows an error box. Labels
            // set before the exception keep their new text.
            try
            {
                // Without a partner site URL the form stays unfilled, but the remark box still
                // gets focus.
                if (SiteApplyInfo != null && !string.IsNullOrEmpty(SiteApplyInfo.SiteUrl))
                {
                    var linkBaseInfoDal = new LinkBaseInfoDAL();
                    string defaultText = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13688);

                    // Each label's design-time text is the format pattern. After the first call
                    // the placeholder is already filled, so this block is meant to run once per
                    // form.
                    lblQQ.Text = string.Format(lblQQ.Text, StringHelper.NoneNullToStr(SiteApplyInfo.QQ));
                    lblReceiveWay.Text = string.Format(lblReceiveWay.Text, StringHelper.NoneNullToStr(SiteApplyInfo.ReceiveWay));
                    lblReceiveAccount.Text = string.Format(lblReceiveAccount.Text, StringHelper.NoneNullToStr(SiteApplyInfo.ReceiveWayAccount));
                    lblWeiXin.Text = string.Format(lblWeiXin.Text, StringHelper.NoneNullToStr(SiteApplyInfo.WeiXin));
                    lblSiteName.Text = string.Format(lblSiteName.Text, StringHelper.NoneNullToStr(SiteApplyInfo.SiteName));
                    lblLinkStartTime.Text = string.Format(lblLinkStartTime.Text, StringHelper.NoneNullToStr(SiteApplyInfo.LinkStartTime));
                    lblLinkEndTime.Text = string.Format(lblLinkEndTime.Text, StringHelper.NoneNullToStr(SiteApplyInfo.LinkEndTime));
                    // LinkPrice is formatted as it is, without the null-to-string helper used for
                    // the text fields above.
                    lblLinkPrice.Text = string.Format(lblLinkPrice.Text, SiteApplyInfo.LinkPrice);
                    // Unlike the other labels, the pattern comes from lookup 13698 rather than the
                    // label's own text, so this label is rebuilt in full on every call.
                    lblSiteUrl.Text = string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13698), SiteApplyInfo.SiteUrl);

                    // The link type code from the response is matched against the DAL's type list,
                    // and the first entry with that Code supplies the displayed name.
                    var linkTypeEntity = linkBaseInfoDal.GetLinkTypeList().Find(e => e.Code == SiteApplyInfo.LinkType);
                    lblLinkType.Text = string.Format(lblLinkType.Text, linkTypeEntity != null ? linkTypeEntity.Name : string.Empty);

                    lblPageTitle.Text = string.Format(lblPageTitle.Text, SiteApplyInfo.PageTitle);
                    lblLinkCount.Text = string.Format(lblLinkCount.Text, SiteApplyInfo.LinkCount);
                    // Ranking fields fall back to defaultText. Index count and site age use lookup
                    // 13718 instead, and IP count uses lookup 13688 directly.
                    lblBaiduRank.Text = string.Format(lblBaiduRank.Text, GetTextOrDefault(SiteApplyInfo.BaiduRank, defaultText));
                    lblMobileRank.Text = string.Format(lblMobileRank.Text, GetTextOrDefault(SiteApplyInfo.MobileRank, defaultText));
                    lblSo360Rank.Text = string.Format(lblSo360Rank.Text, GetTextOrDefault(SiteApplyInfo.So360Rank, defaultText));
                    lblIndexCount.Text = string.Format(lblIndexCount.Text, GetTextOrDefault(SiteApplyInfo.IndexCount, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13718)));
                    lblSogouRank.Text = string.Format(lblSogouRank.Text, GetTextOrDefault(SiteApplyInfo.SogouRank, defaultText));
                    lblShenmaRank.Text = string.Format(lblShenmaRank.Text, GetTextOrDefault(SiteApplyInfo.ShenmaRank, defaultText));
                    lblOtherSigns.Text = string.Format(lblOtherSigns.Text, FormatText(SiteApplyInfo.OtherSigns));


                    #region 其他标识
                    // The label shows the FormatText value as a single string. The tooltip gets
                    // the same signs regrouped below.
                    string signs = FormatText(SiteApplyInfo.OtherSigns);
                    string[] arrsigns = signs.Split(new string[] { R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(11806) }, StringSplitOptions.RemoveEmptyEntries);
                    string returnstr = "";
                    for (int i = 0; i < arrsigns.Length; i++)
                    {
                        // A break text from lookup 13728 is inserted before every fifth entry
                        // after the first. With 7 signs, entries 0–4 come first, then the break,
                        // then entries 5 and 6.
                        if (i > 0 && i % 5 == 0)
                        {
                            returnstr = returnstr + R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13728);
                        }
                        returnstr = returnstr + arrsigns[i] + R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(11806);
                    }
                    if (returnstr.Length > 0)
                    {
                        // Each entry is followed by the separator, so the last two characters of
                        // the built string are cut off. An empty sign list skips this and gives an
                        // empty tooltip.
                        returnstr = returnstr.Substring(0, returnstr.Length - 2);
                    }
                    #endregion

                    toolTip.SetToolTip(lblOtherSigns, returnstr);

                    lblOutLinkCount.Text = string.Format(lblOutLinkCount.Text, GetTextOrDefault(SiteApplyInfo.OutLinkCount, defaultText));
                    lblExportLinkCount.Text = string.Format(lblExportLinkCount.Text, GetTextOrDefault(SiteApplyInfo.ExportLinkCount, defaultText));

                    // ApplyStatus 0 and -1 each have their own text. Any other value, such as 1 or
                    // 2, gets the text from lookup 10110.
                    switch (SiteApplyInfo.ApplyStatus)
                    {
                        case 0:
                            lblApplyStatus.Text = string.Format(lblApplyStatus.Text, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10104));
                            break;
                        case -1:
                            lblApplyStatus.Text = string.Format(lblApplyStatus.Text, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10274));
                            break;
                        default:
                            lblApplyStatus.Text = string.Format(lblApplyStatus.Text, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10110));
                            break;
                    }

                    lblSiteAge.Text = string.Format(lblSiteAge.Text, GetTextOrDefault(SiteApplyInfo.SiteAge, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13718)));
                    lblIpCount.Text = string.Format(lblIpCount.Text, GetTextOrDefault(SiteApplyInfo.IpCount, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13688)));
                    lblRemark.Text = string.Format(lblRemark.Text, FormatText(SiteApplyInfo.Remark));

                    if (MyUrlList == null)
                    {
                        MyUrlList = new List<Data.Model.LinkExchange.ApiResponse.LinkApplySite_MySiteUrl>();
                    }
                    if (MyUrlList.Count == 0)
                    {
                        MyUrlList.Add(new Data.Model.LinkExchange.ApiResponse.LinkApplySite_MySiteUrl()
                        {
                            MySiteType = GetDefaultSiteType(),
                            MySiteUrl = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13688),
                            ReachChinaMainland = false
                        });
                    }

                    // The handler is detached while the data source is set, so binding does not
                    // run cboSiteList_SelectedIndexChanged. It is reattached right after.
                    cboSiteList.SelectedIndexChanged -= new EventHandler(cboSiteList_SelectedIndexChanged);
                    Lorvarix.LinkExchange.Common.BindControlHelper.BindComboxBox(cboSiteList, MyUrlList, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(3046), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5730));
                    cboSiteList.SelectedIndexChanged += new EventHandler(cboSiteList_SelectedIndexChanged);

                    // This branch runs only when a preselected URL exists and differs from the
                    // first item's URL. Otherwise the partner's own keywords are shown.
                    if (MyUrlList != null && MyUrlList.Count > 0 && !string.IsNullOrEmpty(SelectedUrl) && MyUrlList[0].MySiteUrl != SelectedUrl)
                    {
                        string url = SelectedUrl.Trim();
                        // A non-empty SelectedUrl that trims to nothing skips this path. The
                        // loop compares the untrimmed SelectedUrl against each item and
                        // selects the first match.
                        if (url != R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(10134) && url.Length != 0)
                        {
                            for (int i = 0; i < cboSiteList.Items.Count; i++)
                            {
                                if (((Data.Model.LinkExchange.ApiResponse.LinkApplySite_MySiteUrl)cboSiteList.Items[i]).MySiteUrl == SelectedUrl)
                                {
                                    cboSiteList.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                        else if (cboLinkPosition.Items.Count > 1)
                        {
                            // For a blank or placeholder URL the link position moves to its second
                            // entry, but only when that combo box has at least two items.
                            cboLinkPosition.SelectedIndex = 1;
                        }
                    }
                    else if (!string.IsNullOrEmpty(SiteApplyInfo.Keywords))
                    {
                        if (KeywordsInfo == null)
                        {
                            KeywordsInfo = new Data.Model.LinkExchange.ApiResponse.LinkMySiteKeyWordsResponseInfo();
                        }
                        // Text from lookup 13728 is replaced with lookup 13736 before the split on
                        // line feeds, so each line becomes one keyword.
                        string[] keywords = SiteApplyInfo.Keywords.Replace(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13728), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13736)).Split(new char[] { '\n' });
                        // AddRange appends, so a repeated call adds the same keywords again
                        // instead of replacing them.
                        KeywordsInfo.KeyWords.AddRange(keywords);
                        lstKeywords.DataSource = KeywordsInfo.KeyWords;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBoxHelper.Error(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13742) + ex.ToString());
            }
            // Runs whether binding succeeded, failed or was skipped.
            txtRemark.Focus();
        }

        /// <summary>
        /// 绑定我的站点列表
        /// </summary>
        private void BindMySiteList()
        {
            try
            {
                // Apply is enabled only when the user has at least one site.
                if (MyUrlList != null && MyUrlList.Count != 0)
                {
                    btnApply.Enabled = true;
                }
                else
                {
                    btnApply.Enabled = false;
                    // Clears the keywords and unbinds the list box, so no keywords from an earlier
                    // site stay visible.
                    if (KeywordsInfo != null && KeywordsInfo.KeyWords != null)
                    {
                        KeywordsInfo.KeyWords.Clear();
                        lstKeywords.DataSource = null;
                    }
                    // A blank entry is added so the combo box is not empty. Apply stays disabled
                    // for this call even though the list now has one item.
                    if (MyUrlList == null)
                    {
                        MyUrlList = new List<Data.Model.LinkExchange.ApiResponse.LinkApplySite_MySiteUrl>();
                    }
                    MyUrlList.Add(new Data.Model.LinkExchange.ApiResponse.LinkApplySite_MySiteUrl()
                    {
                        MySiteType = GetDefaultSiteType(),
                        MySiteUrl = "",
                        ReachChinaMainland = false
                    });
                }

                // Unlike BindAllData, the SelectedIndexChanged handler stays attached during this
                // bind.
                Lorvarix.LinkExchange.Common.BindControlHelper.BindComboxBox(cboSiteList, MyUrlList, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(3046), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5730));
            }
            catch (Exception ex)
            {
                // The error text places the current link position between lookups 13776 and 13788,
                // followed by the exception details.
                MsgBoxHelper.Error(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13776) + cboLinkPosition.Text + R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13788) + ex.ToString());
            }
        }

        /// <summary>
        /// 确认并关闭窗体
        /// </summary>
        private void SaveAndClose()
        {
            // The caller reads OK from ShowDialog. Close then ends the dialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
