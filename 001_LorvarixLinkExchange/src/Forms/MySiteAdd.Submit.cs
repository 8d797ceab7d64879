/*
 * Lets a user list a new site or edit an existing one: btn_Submit_Click validates the category
 * text, builds a LinkAddSiteRequestInfo from the form controls and starts LinkAddSite on a
 * background thread. LinkAddSite calls LinkSiteApi.AddEditSite, then passes the result code back
 * to the UI thread, where LinkAddSiteCallback updates the form from it. SetFormState disables the
 * submit controls while a request is in flight and restores their labels afterwards. The isConn
 * flag travels through every step: when true, a successful save stores SiteUrl and SiteName and
 * closes the window instead of clearing the form.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using CCWin;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCSkinMain
    {
        /// <summary>
        /// Signature used to run LinkAddSite asynchronously through the delegate's BeginInvoke.
        /// </summary>
        private delegate void LinkAddSiteHandler(LinkAddSiteRequestInfo siteInfo, bool isConn);

        /// <summary>
        /// Signature used to marshal the service result from the worker thread back onto the UI
        /// thread.
        /// </summary>
        private delegate void LinkAddSiteCallbackHandler(string resultCode, string siteUrl, string siteName, bool isConn, string errorMsg);

        /// <summary>
        /// Signature SetFormState uses to re-dispatch itself through Invoke.
        /// </summary>
        private delegate void setFormStateHandle(bool enable, bool isConn);

        #region 事件

        /// <summary>
        /// 修改或添加
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_Submit_Click(bool isConn)
        {
            // Only errors raised while building the request are caught here; anything thrown later
            // inside LinkAddSite runs on another thread and never reaches this handler.
            try
            {
                //检查输入
                if (!CheckTime())
                {
                    return;
                }

                if (textBox2.Text.Length > 200)
                {
                    ShowErr("网站名称长度不能大于100字符。");
                    return;
                }

                // Each line of textBox2 may hold several entries separated by ASCII or
                // full-width commas; blank lines and blank entries are skipped.
                string[] tkCategoryArr = textBox2.Lines;
                List<string> catNameList = new List<string>();
                StringBuilder stb = new StringBuilder();
                for (int i = 0; i < tkCategoryArr.Length; i++)
                {                    
                    if (tkCategoryArr[i].Trim().Length > 0)
                    {
                        foreach (string s in tkCategoryArr[i].Trim().Replace("，", ",").Split(','))
                        {
                            if (s.Trim().Length > 0)
                            {
                                catNameList.Add(s.Trim());
                                // Builds the comma-joined list sent to the service, e.g. lines
                                // "a，b" and " c " become "a,b,c".
                                if (stb.Length > 0)
                                {
                                    stb.Append(",");
                                }
                                stb.Append(s.Trim());
                                // The check runs after the add, so it fails as soon as a 21st
                                // entry appears.
                                if (catNameList.Count > 20)
                                {
                                    ShowErr("网站分类总数不能大于20");
                                    return;
                                }
                                if (s.Trim().Length > 50)
                                {
                                    // The position shown and the line selected are the line index
                                    // i, not the entry index, so all entries on one line report
                                    // the same number.
                                    ShowErr("第" + (i + 1) + "个网站类别字符数不能大于50字符。");
                                    textBox2.Select(textBox2.GetFirstCharIndexFromLine(i), textBox2.Lines[i].Length);
                                    return;
                                }
                            }
                        }
                    }
                }

                LinkAddSiteRequestInfo linkAddSiteRequestInfo = new LinkAddSiteRequestInfo();

                if (IsSitePage)
                {
                    if (txtSiteUrl.Text.Trim().StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                    {
                        linkAddSiteRequestInfo.site_url = DomainHelper.TripHttp_s(txtSiteUrl.Text.Trim());
                    }
                    else
                    {
                        linkAddSiteRequestInfo.site_url = txtSiteUrl.Text.Trim();
                    }
                }
                else
                {
                    if (txtSiteUrl.Text.Trim().StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                    {
                        linkAddSiteRequestInfo.site_url = "http://" + DomainHelper.GetUrlHost(txtSiteUrl.Text.Trim());
                    }
                    else
                    {
                        linkAddSiteRequestInfo.site_url = DomainHelper.GetUrlHost(txtSiteUrl.Text.Trim());
                    }
                }

                // This also removes spaces inside entries, e.g. "web site" becomes "website". The
                // length checks above were run on the unstripped text.
                stb = stb.Replace(" ", "");

                // An empty SiteUrl means the window is adding a site; a non-empty one means it is
                // editing.
                linkAddSiteRequestInfo.is_add = string.IsNullOrWhiteSpace(SiteUrl);
                linkAddSiteRequestInfo.site_name = textBox1.Text.Trim();
                linkAddSiteRequestInfo.site_cat_name = stb.ToString();
                // Only the text before the first comma (full-width converted first) is kept, e.g.
                // "Foo，Bar" becomes "Foo". A comma at index 0 fails the > 0 test, so the name is
                // then sent whole.
                linkAddSiteRequestInfo.site_name = linkAddSiteRequestInfo.site_name.Replace("，", ",");
                if (linkAddSiteRequestInfo.site_name.IndexOf(',') > 0)
                {
                    linkAddSiteRequestInfo.site_name = linkAddSiteRequestInfo.site_name.Substring(0, linkAddSiteRequestInfo.site_name.IndexOf(','));
                }
                linkAddSiteRequestInfo.user_id = Convert.ToInt32(LoginInfo.CurrentUser.UserID);
                linkAddSiteRequestInfo.cooperation_deposit = SkyHelper.GetIntValue(Convert.ToString(comboBox2.SelectedValue));
                if (!IsSitePage)
                {
                    linkAddSiteRequestInfo.site_property_flag = SkyHelper.GetIntValue(Convert.ToString(comboBox1.SelectedValue));
                }
                else
                {
                    linkAddSiteRequestInfo.site_property_flag = 0;
                }
                linkAddSiteRequestInfo.col = SkyHelper.GetIntValue(Convert.ToString(comboBox3.SelectedValue));
                linkAddSiteRequestInfo.cpm_min = SkyHelper.GetIntValue(Convert.ToString(comboBox4.SelectedValue));
                linkAddSiteRequestInfo.site_keywords = SkyHelper.GetStringValue(textBox3.Text);
                linkAddSiteRequestInfo.site_intro = SkyHelper.GetStringValue(textBox4.Text);
                linkAddSiteRequestInfo.sample_url = SkyHelper.GetStringValue(textBox6.Text);
                linkAddSiteRequestInfo.contact_mobile = SkyHelper.GetStringValue(textBox5.Text);
                linkAddSiteRequestInfo.is_guest = SkyHelper.GetIntValue(Convert.ToString(comboBox5.SelectedValue));
                linkAddSiteRequestInfo.is_show_contact = SkyHelper.GetIntValue(Convert.ToString(comboBox6.SelectedValue));
                linkAddSiteRequestInfo.contact_qq = SkyHelper.GetStringValue(textBox7.Text);
                linkAddSiteRequestInfo.contact_name = SkyHelper.GetStringValue(textBox8.Text);

                // Text containing 自营 maps to 1, text containing 平台 maps to 0, and anything else
                // maps to -1; 自营 is tested first.
                string siteProperty = comboBox7.Text;

                if (siteProperty.Contains("自营"))
                {
                    linkAddSiteRequestInfo.site_property = 1;
                }
                else if (siteProperty.Contains("平台"))
                {
                    linkAddSiteRequestInfo.site_property = 0;
                }
                else
                {
                    linkAddSiteRequestInfo.site_property = -1;
                }

                // A null or empty list sends the placeholder "无"; otherwise the items are joined
                // with commas.
                if (itemList == null || itemList.Count == 0)
                {
                    linkAddSiteRequestInfo.good_ad_place = "无";
                }
                else
                {
                    StringBuilder no_good_ad_place = new StringBuilder(); ;
                    foreach (string s in itemList)
                    {
                        if (no_good_ad_place.Length > 0)
                        {
                            no_good_ad_place.Append(",");
                        }
                        no_good_ad_place.Append(s);
                    }
                    linkAddSiteRequestInfo.good_ad_place = no_good_ad_place.ToString();
                }
                
                if (valueList == null || valueList.Count == 0)
                {
                    linkAddSiteRequestInfo.no_good_ad_place = "无";
                }
                else
                {
                    StringBuilder no_good_ad_place = new StringBuilder(); ;
                    foreach (string s in valueList)
                    {
                        if (no_good_ad_place.Length > 0)
                        {
                            no_good_ad_place.Append(",");
                        }
                        no_good_ad_place.Append(s);
                    }
                    linkAddSiteRequestInfo.no_good_ad_place = no_good_ad_place.ToString();
                }

                // The controls are disabled before the worker starts, so a second click cannot
                // send another request while this one is pending.
                SetFormState(false, isConn);
                // LinkAddSite runs on a thread-pool thread so the window stays responsive; its
                // result comes back only through LinkAddSiteCallback.
                new LinkAddSiteHandler(LinkAddSite).BeginInvoke(linkAddSiteRequestInfo, isConn, null, null);

            }
            catch (Exception exp)
            {
                ShowErr("发布网站失败，错误信息：" + exp.Message);
            }
        }

        #endregion

        #region 方法


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LinkAddSite(LinkAddSiteRequestInfo siteInfo, bool isConn)
        {
            // URL and name are copied before the call so the callback reports exactly what was
            // sent, even if the form is edited meanwhile.
            string errorMsg = string.Empty;
            string url = siteInfo.site_url;
            string siteName = siteInfo.site_name;
            string result = LinkSiteApi.AddEditSite(siteInfo, ref errorMsg);

            // If the window's handle has not been created, or has been destroyed, BeginInvoke
            // cannot be used, so the result is dropped and the form is left as it is.
            if (IsHandleCreated)
            {
                BeginInvoke(new LinkAddSiteCallbackHandler(LinkAddSiteCallback), new object[] { result, url, siteName, isConn, errorMsg });
            }
        }

        /// <summary>
        /// 处理网站提交结果
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LinkAddSiteCallback(string resultCode, string siteUrl, string siteName, bool isConn, string errorMsg)
        {
            // "0" means success. In the isConn flow the saved values are recorded and the window
            // closes; otherwise the controls are re-enabled and the name, URL and category boxes
            // are cleared for the next entry.
            if (resultCode.Equals("0"))
            {
                IsUpdate = true;
                if (isConn)
                {
                    SiteUrl = siteUrl;
                    SiteName = siteName;
                    Close();
                    return;
                }
                SetFormState(true, isConn);
                textBox1.Text = txtSiteUrl.Text = textBox2.Text = string.Empty;
                return;
            }

            // A code containing link_site_repeat switches the form into edit mode for that site.
            // SiteUrl is set before SetFormState so that the labels chosen there are the edit-mode
            // ones.
            if (resultCode.Contains("response:link_site_repeat"))
            {
                IsUpdate = true;
                btnSubmit.Enabled = false;
                customLinkLabel1.Visible = true;
                btnCheck.Visible = true;
                SiteUrl = DomainHelper.GetUrlHost(txtSiteUrl.Text.Trim());
                SiteName = textBox1.Text.Trim();
                SetFormState(true, isConn);
                btnCheck.Enabled = false;
                btnCheck.Text = "修  改";
                // The bare code shows the added-successfully message. Any longer code is shown
                // with its "response:" prefix removed.
                if (resultCode.Equals("response:link_site_repeat"))
                {
                    ShowErr("网站信息添加成功。");
                    return;
                }
                resultCode = resultCode.Replace("response:", "");
                ShowErr(resultCode);
                return;
            }

            // A message from the service takes precedence over the generic failure text below.
            if (errorMsg.Length > 0)
            {
                SetFormState(true, isConn);
                ShowErr(errorMsg);
                return;
            }

            SetFormState(true, isConn);
            ShowErr("网站信息添加失败。");
        }

        /// <summary>
        /// 设置窗体使用状态
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="isConn"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFormState(bool enable, bool isConn)
        {
            // Called from a worker thread, the method hands off to Invoke and returns; control
            // updates happen only on the UI thread.
            if (btnSubmit.InvokeRequired)
            {
                Invoke(new setFormStateHandle(SetFormState), enable, isConn);
                return;
            }

            skinButton1.Enabled = enable;
            btnSubmit.Enabled = enable;

            // When enabling, btnSubmit's label depends on the page and on whether SiteUrl is set.
            // When disabling, only the button matching isConn shows "提交中...", and both buttons
            // keep their Enabled value of false.
            if (enable)
            {
                skinButton1.Text = "提交审核";
                if (IsSitePage)
                {
                    btnSubmit.Text = string.IsNullOrWhiteSpace(SiteUrl) ? "要做的更多一些" : "更多详情";
                }
                else
                {
                    btnSubmit.Text = string.IsNullOrWhiteSpace(SiteUrl) ? "要做的更多一些" : "取消修改";
                }
            }
            else
            {
                if (isConn)
                {
                    btnSubmit.Text = "提交中...";
                }
                else
                {
                    skinButton1.Text = "提交中...";
                }
            }
        }
        #endregion

    }
}
