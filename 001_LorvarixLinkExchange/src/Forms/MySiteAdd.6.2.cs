/*
 * Provides a window for adding sites to a link-exchange account and for showing the stored details
 * of a site. Three labels switch between input tabs. AddSites and AddSiteByBatch first run
 * required-field checks through a SetCtrData delegate, then hand a list of URLs to
 * AddSiteAfterCheck together with two callbacks. The LogPrint callback reports a failing site on
 * the UI thread. The InvokeCaller callback updates counters captured in the closure and writes a
 * running summary through AppendLog. Lookups go through LinkMySiteApi, and ShowInfo renders the
 * response into the title, the owner fields and one of three matching panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CCWin;
using CCWin.SkinClass;

using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange.Api;

using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCSkinMain
    {
        /// <summary>
        /// Holds the URL text after PointindexAddSite has normalised it, and that is the text it
        /// then splits into individual sites.
        /// </summary>
        public string SiteUrl { get; set; }
        public string SiteName { get; set; }

        public MySiteAdd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows tab 0 and clears both the log and the input box, so output from the previous tab
        /// does not carry over; the next two handlers do the same for tabs 1 and 2.
        /// </summary>
        private void lblAdd_Click(object sender, EventArgs e)
        {
            skinTabControl1.SelectTab(0);
            txtShowLog.Clear();
            txtInfo.Clear();
        }

        private void lblBilk_Click(object sender, EventArgs e)
        {
            skinTabControl1.SelectTab(1);
            txtShowLog.Clear();
            txtInfo.Clear();
        }

        private void lblSiteVip_Click(object sender, EventArgs e)
        {
            skinTabControl1.SelectTab(2);
            txtShowLog.Clear();
            txtInfo.Clear();
        }

        private void RemoveHttpStr(TextBox textBox)
        {
            this.BeginInvoke(new Action(() =>
            {
                string textWithoutHtmlTags = Regex.Replace(textBox.Text, "(http[s]?://)", "");
                textBox.Text = textWithoutHtmlTags;
            }));
        }

        /// <summary>
        /// Toggles on the button caption itself ("multi-platform query" / "collapse
        /// multi-platform"), so the caption doubles as the expanded state. The window is 360 high
        /// with the platform panel shown and 230 with it hidden, at a fixed width of 690.
        /// </summary>
        private void btnMorePlatform_Click(object sender, EventArgs e)
        {
            if (btnMorePlatform.Text == "多平台查询")
            {
                btnMorePlatform.Text = "收起多平台";
                pnlPingtai.Visible = true;
                this.Size = new Size(690, 360);
            }
            else
            {
                btnMorePlatform.Text = "多平台查询";
                pnlPingtai.Visible = false;
                this.Size = new Size(690, 230);
            }

        }


        /// <summary>
        /// Calls the site API synchronously. The IsHandleCreated check skips rendering when the
        /// form's window does not exist, either because it was never shown or because its handle
        /// has been destroyed.
        /// </summary>
        private void LinkMySiteApi(MySiteRequestInfo apiRequestInfo)
        {
            MySiteResponse ret = LinkSiteApi.MySite(apiRequestInfo);
            if (IsHandleCreated)
            {
                ShowInfo(ret);
            }
        }

        private void gdMySite_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        #region 启用异步显示信息

        /// <summary>
        /// A blank line is appended to the log before the success check, so even a failed lookup
        /// leaves a mark. A failed response stops here, with no field changed.
        /// </summary>
        private void ShowInfo(MySiteResponse ret)
        {
            this.txtShowLog.AppendText("\r\n");
            if (!ret.Successed)
            {
                return;
            }
            LinkMySiteResponseInfo res = ret.Data;
            // Contains is a substring test, so repeated lookups do not duplicate a name, but a
            // name inside one already listed is also skipped: with the title "abc，" the name "ab"
            // is not added.
            if (!lblTitle.Text.Contains(res.SiteName))
            {
                lblTitle.Text += res.SiteName + "，";
            }
            string userId = LoginInfo.CurrentUser.UserID;
            // The owner fields are filled only when the site belongs to the logged-in user; for
            // anyone else's site only the title and the matching panel change.
            if (res.UserID == userId)
            {
                #region 我的网站
                lblMyTitle.Visible = true;
                lblMyTitle.Text = "您的网站:[" + res.SiteName + "]-";
                lblWzzt.Text = res.SiteStatus ? "网站状态正常" : "网站状态异常";
                // The label takes the type as an integer, while the combo boxes are set from the
                // raw response values.
                lblSiteType.Text = GetSiteType(Convert.ToInt32(res.SiteType));
                this.cmo_SiteType.SelectedValue = res.SiteType;
                this.cmo_LinkType.SelectedValue = res.LinkType;
                this.txtKeyWords.Text = res.KeyWords;
                #endregion
            }
            // Exactly one of the three matching panels is left visible. Each branch writes the
            // LongSiteReload text into that panel's label and the GetMySiteInfoHtml text into
            // hidMySiteInfo.
            switch (res.Matching_WebSiteType)
            {
                case "2": //"手动维护":
                case "1": //"自动获取":
                    #region 自动获取/手动维护
                    this.lblHzpipei.Text = this.LongSiteReload(res);
                    this.hidMySiteInfo.Text = GetMySiteInfoHtml(res);
                    this.pnlHzPipei.Visible = true;
                    this.pnlDzPipei.Visible = this.pnlOtherPipei.Visible = false;
                    #endregion
                    break;
                case "3": //"系统推荐":
                    #region 系统推荐
                    this.lblDzpipei.Text = LongSiteReload(res);//也可能是系统推荐
                    this.hidMySiteInfo.Text = GetMySiteInfoHtml(res);
                    this.pnlDzPipei.Visible = true;
                    this.pnlHzPipei.Visible = this.pnlOtherPipei.Visible = false;
                    #endregion
                    break;
                default: //" 无所指":
                    #region 无所指
                    this.pnlOtherPipei.Visible = true;
                    // Only this branch also hides pnlZdYes; the other two leave its visibility as
                    // it was.
                    this.pnlHzPipei.Visible = this.pnlDzPipei.Visible = this.pnlZdYes.Visible = false;
                    this.lblZdYes.Text = this.LongSiteReload(res);
                    this.hidMySiteInfo.Text = GetMySiteInfoHtml(res);
                    #endregion
                    break;
            }
            this.wdlPlatform.MyPlatformStatus(res);
        }

        /// <summary>
        /// Callback type for a site that failed with an exception; the add routines pass one to
        /// AddSiteAfterCheck.
        /// </summary>
        public delegate void LogPrint(Exception ex);


        /// <summary>
        /// Callback type for a finished site, carrying an error flag and an optional exception.
        /// ShowErrorMsg below has the same signature.
        /// </summary>
        public delegate void InvokeCaller(bool erorr, Exception ex);

        /// <summary>
        /// SetState runs first, so the loading indicator and buttons are restored whether or not an
        /// error is shown.
        /// </summary>
        private void ShowErrorMsg(bool erorr, Exception ex)
        {
            SetState(new EventArgs());
            if (erorr)
            {
                WinCommon.MessageExUtil.ShowError("操作失败！请刷新重试！");
                LogHelper.Warn(ex.Message);
            }
        }
        #endregion

        private bool CheckNullByText()
        {
            return false;
        }

        /// <summary>
        /// Ends the loading display and re-enables the four query buttons. The eventArgs parameter
        /// is not read.
        /// </summary>
        private void SetState(EventArgs eventArgs)
        {
            this.wdlPlatform.Loading(false);
            this.btnRefresh.Enabled = true;
            this.btnSelectText.Enabled = true;
            this.btnGetGoogle.Enabled = true;
            this.btnGetYiji.Enabled = true;
        }

        /// <summary>
        /// 获取当前Tab页文字的字符长度
        /// </summary>
        /// <returns></returns>
        private int GetCurrentTextBoxLength()
        {
            // Assumes the first control on the selected tab is a TxtInfo; any other control there
            // makes the cast throw.
            Lorvarix.LinkExchange.Tabs.TxtInfo txtInfo = (Lorvarix.LinkExchange.Tabs.TxtInfo)skinTabControl1.SelectedTab.Controls[0];

            int maxLength;
            // Tab 1 allows 100000 characters; tab 0 and every other tab allow 1000.
            switch (this.skinTabControl1.SelectedIndex)
            {
                case 0:
                    maxLength = 1000;
                    break;
                case 1:
                    maxLength = 100000;
                    break;
                default:
                    maxLength = 1000;
                    break;
            }

            string[] index = txtInfo.TextInfo.Lines;
            // Line lengths are summed without their line breaks, so the count is lower than the
            // raw text length.
            int surplus = index.Sum(t => t.Length);
            if (surplus <= maxLength)
            {
                return surplus;
            }
            // Over the limit, whole lines are added until the total passes maxLength, and that
            // total is returned untrimmed. With max 1000 and four 400-character lines, the totals
            // run 400, 800, 1200, and the check then returns 1200.
            StringBuilder sb = new StringBuilder();
            foreach (var item in index)
            {
                if (sb.Length > maxLength)
                {
                    return sb.Length;
                }
                sb.Append(item);
            }
            return sb.Length;
        }

        private void AddSiteByBatch(List<string> unite)
        {
            // Each required field is looked up by key and its text is read from a RichTextBox,
            // which is the difference from the single-add validator in AddSites. Keys not listed
            // return 0.
            SetCtrData sd = delegate(string key, Control ctr)
            {
                string data = (ctr as RichTextBox).Text;
                switch (key)
                {
                    case "optionsaddtype":
                        return this.JudgeText(
                            delegate
                            {
                                return TextBoxHelper.CheckCtr(key, "没选择网站类型");
                            }
                            , ctr, key, data);
                    case "placement":
                        {
                            return this.JudgeText(
                            delegate
                            {
                                return TextBoxHelper.CheckCtr(key, "没有输入排名", false);
                            }
                            , ctr, key, data);
                        }
                    case "placementnum":
                        {
                            return this.JudgeText(
                            delegate
                            {
                                return TextBoxHelper.CheckCtr(key, "没有输入排名", false);
                            }
                            , ctr, key, data);
                        }
                    case "ExportLinkNum":
                        {
                            return this.JudgeText(
                            delegate
                            {
                                return TextBoxHelper.CheckCtr(key, "没有输入外链数量", false);
                            }
                            , ctr, key, data);
                        }
                    default:
                        {
                            return 0;
                        }
                }
            };
            //检查必填内容是否填写
            ShowError(Site().NotExistField(sd));
            PointIndeAddSiteByBatch(unite);
        }

        private void PointIndeAddSiteByBatch(List<string> unite)
        {
            // Only count[0], the number of successes, is used here. It is an array so the lambdas
            // can update it in place.
            int[] count = new int[] { 0, 0 };
            int siteCount = 0;
            int existSiteCount = 0;
            bool topDomainError = false;
            // Increments the running error number and prepends the message to the log. It also
            // selects text in txtInfo starting at the first line, for the message's length, and
            // shows a message box. Invoke blocks the worker until the UI has done this, and any
            // exception from the UI call is swallowed.
            LogPrint lg = (ex) =>
            {
                siteCount += 1;
                if (IsHandleCreated)
                {
                    try
                    {
                        this.Invoke(new Action(() =>
                                  {
                                      this.txtShowLog.Text = siteCount + @":批量添加时出现异常-" + ex.Message + @"
" + this.txtShowLog.Text;
                                      var index = this.txtInfo.GetFirstCharIndexFromLine(0);
                                      txtInfo.Select(index, ex.Message.Length);
                                      MessageBox.Show("网站[" + ex.Message + @"]超出顶级域名限制");
                                      // This flag stops the current site being counted as a
                                      // success; the next callback clears it.
                                      topDomainError = true;
                                  }));
                    }
                    catch
                    {

                    }

                }
            };

            // A site counts as a success only when no error was reported and lg has not set
            // topDomainError, so lg must run before ic for the same site to take effect. The
            // summary is cumulative and is appended again after every site.
            InvokeCaller ic = delegate (bool erorr, Exception ex)
            {
                if (!erorr && !topDomainError)
                {
                    count[0] += 1;
                }
                topDomainError = false;
                // An existing site is recognised by comparing the exception message with the
                // LinkOneExist enum name.
                if (ex != null && ex.Message == LinkTypeAdd.LinkOneExist.ToString())
                {
                    existSiteCount += 1;
                }
                AppendLog("添加完成：添加成功" + count[0] + "个网站，" + existSiteCount + "个网站已存在!");
            };

            AddSiteAfterCheck(unite, count, lg, ic);
        }



        /// <summary>
        /// 添加网站
        /// </summary>
        private void AddSites()
        {
            // Same field checks as AddSiteByBatch, but the text is read from a TextBox.
            SetCtrData sd = delegate(string key, Control ctr)
            {
                string data = (ctr as TextBox).Text;
                switch (key)
                {
                    case "optionsaddtype":
                        return this.JudgeText(
                            delegate
                            {
                                return TextBoxHelper.CheckCtr(key, "没选择网站类型");
                            }
                            , ctr, key, data);
                    case "placement":
                        {
                            return this.JudgeText(
                            delegate
                            {
                                return TextBoxHelper.CheckCtr(key, "没有输入排名", false);
                            }
                            , ctr, key, data);
                        }
                    case "placementnum":
                        {
                            return this.JudgeText(
                            delegate
                            {
                                return TextBoxHelper.CheckCtr(key, "没有输入排名", false);
                            }
                            , ctr, key, data);
                        }
                    case "ExportLinkNum":
                        {
                            return this.JudgeText(
                            delegate
                            {
                                return TextBoxHelper.CheckCtr(key, "没有输入外链数量", false);
                            }
                            , ctr, key, data);
                        }
                    default:
                        {
                            return 0;
                        }
                }


            };
            //检查必填内容是否填写
            ShowError(Site().NotExistField(sd));
            PointindexAddSite();
        }

        private void PointindexAddSite()
        {
            string siteUrl = this.txtWebsite.Text;
            // The URL is passed by ref, so the helper's converted text replaces the raw input
            // before it is stored and split.
            WinCommon.Util.DomainHelper.CheckAndConvertHttpForUrl(ref siteUrl);
            this.SiteUrl = siteUrl;
            StringBuilder sb = new StringBuilder();
            var unite = WinCommon.Util.StrFunc.Split(this.SiteUrl);
            sb.Append("你选择了添加以下" + unite.Count + "站点：\r\n");
            // More than 25 sites adds a note before the list, but the loop still lists every site,
            // numbered from 1.
            if (unite.Count > 25)
            {
                sb.Append("......\r\n(序号越大表示站点越多，鼠标放下去，有完整显示)\r\n");
            }
            for (var i = 0; i < unite.Count; i++)
            {
                sb.Append(" 【" + (i + 1) + "】：" + unite[i] + "\r\n");
            }
            this.txtShowLog.Text = sb.ToString();
            // Slot 0 counts successes, slot 1 existing sites and slot 2 reported errors.
            int[] count = new int[] { 0, 0, 0 };
            LogPrint lg = (ex) =>
            {
                // The error line also goes into sb, but sb was written to the log before this
                // callback runs.
                count[2] += 1;
                sb.Append("\r\n【" + count[2] + "】" + "添加错误：" + ex.Message + "\r\n");
                if (IsHandleCreated)
                {
                    try
                    {
                        this.Invoke(new Action(() =>
                         {
                             // Replaces the first message-length-minus-one characters of txtInfo
                             // with a line break. The error line then goes in at txtShowLog's
                             // current selection rather than at its end.
                             this.txtInfo.Select(0, (ex.Message.Length - 1));
                             this.txtInfo.SelectedText = "\r\n";
                             this.txtShowLog.SelectedText = "\r\n" + "【" + count[2] + "】" + "添加错误：" + ex.Message + "\r\n";
                             MessageBox.Show("网站[" + ex.Message + @"]超出顶级域名限制");
                         }));
                    }
                    catch
                    {

                    }
                }

            };

            InvokeCaller ic = (erorr, ex) =>
            {
                if (!erorr)
                {
                    count[0] += 1;
                }
                else
                {
                    // An existing site is counted and still logged. A LinkTwoError1 failure
                    // returns before the summary line, and any other error still logs the summary
                    // unchanged.
                    if (ex != null && ex.Message == LinkTypeAdd.LinkOneExist.ToString())
                    {
                        count[1] += 1;
                    }
                    else if (ex != null && ex.Message == LinkTypeAdd.LinkTwoError1.ToString())
                    {
                        return;
                    }
                }
                AppendLog("添加完成：添加成功" + count[0] + "个网站，其中" + count[1] + "个网站已存在!");
            };

            AddSiteAfterCheck(unite, count, lg, ic);
        }

        /// <summary>
        /// Marshals the append onto txtShowLog's thread, so callbacks running on other threads can
        /// write to the log. Nothing is written once the handle is gone.
        /// </summary>
        private void AppendLog(string text)
        {
            if (IsHandleCreated)
            {
                this.txtShowLog.Invoke(new Action(() => this.txtShowLog.AppendText(text)));
            }
        }
    }
}
