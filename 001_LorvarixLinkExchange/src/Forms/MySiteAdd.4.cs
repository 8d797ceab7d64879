/*
 * Collects and checks the details of a site to add, lets the user pick categories, and tests the
 * site's address against the service without blocking the form. Validate runs a fixed chain of
 * checks and stops at the first one that fails, after showing its own message. The category picker
 * is a separate non-modal window that writes its choices back into the gDNy7jYxwX list. The
 * address test runs in three steps: the click handler on the UI thread, CheckSiteStatus on a
 * worker thread, then SiteStatusCompleted back on the UI thread. SiteAuth_Click hides dTnVHLmvoH
 * and enables GZty0B9KeM, which removes the guard that blocks the test.
 */
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange.Helper;
using Lorvarix.Utility.LinkExchange.Api;
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCWin.CCSkinMain
    {
        /// <summary>
        /// Signature used to run CheckSiteStatus on a thread-pool thread through BeginInvoke.
        /// </summary>
        private delegate void SiteStatusDelegate(LinkSiteStatusRequestInfo requestInfo);
        /// <summary>
        /// Signature used to marshal the test result back to the UI thread. The ref parameter is
        /// filled from the object array passed to Control.Invoke.
        /// </summary>
        private delegate void SiteStatusCompletedDelegate(LinkSiteStatusRequestInfo requestInfo, bool success, ref string apiMessage);

        /// <summary>
        /// Returns true only when every check passes. The order matters: the seven required boxes
        /// are checked first, then lengths, then integer formats, then the content and URL rules.
        /// </summary>
        private bool Validate()
        {
            string value = null;
            if (this.validatedEmpty(this.TW9VdmGuiV, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22966))) return false;
            if (this.validatedEmpty(this.S1FyzOtjL4, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22984))) return false;
            if (this.validatedEmpty(this.DFeVGraS9G, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23002))) return false;
            if (this.validatedEmpty(this.anrVKwZM9N, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23012))) return false;
            if (this.validatedEmpty(this.MxHV5BI2ib, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23040))) return false;
            if (this.validatedEmpty(this.ntwV3vtNpF, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23068))) return false;
            if (this.validatedEmpty(this.DZuVROHlvX, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23098))) return false;
            // Only the first two boxes have a length limit of 200 characters, counted after
            // trimming.
            if (this.validatedMaxLength(this.TW9VdmGuiV, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22966), 200)) return false;
            if (this.validatedMaxLength(this.S1FyzOtjL4, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22984), 200)) return false;
            if (!this.validatedOnlyInt(this.anrVKwZM9N, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23126))) return false;
            if (!this.validatedOnlyInt(this.MxHV5BI2ib, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23158))) return false;
            if (!this.validatedOnlyInt(this.ntwV3vtNpF, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23190))) return false;
            if (!this.validatedOnlyInt(this.DZuVROHlvX, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23224))) return false;
            // HUBVssgTeh and yq1VI0YP3Y are checked for integer format only, not for emptiness,
            // and both use the same field label.
            if (!this.validatedOnlyInt(this.HUBVssgTeh, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23256))) return false;
            if (!this.validatedOnlyInt(this.yq1VI0YP3Y, Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23256))) return false;
            if (this.TW9VdmGuiV.Text.IndexOf('"') != -1 || this.TW9VdmGuiV.Text.IndexOf('\\') != -1)
            {
                MessageBox.Show(Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23288));
                return false;
            }
            if (!UrlHelper.IsUrl(this.S1FyzOtjL4.Text.Trim()))
            {
                MessageBox.Show(Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23314));
                return false;
            }
            // The path is taken from the trimmed address, which the check above has already
            // accepted as a URL.
            value = UrlHelper.GetUrlPath(this.S1FyzOtjL4.Text.Trim());
            if (this.IsSitePage)
            {
                // For a page entry, an empty path or a path equal to one fixed constant is
                // rejected, so the address must point below the site root.
                if (value.Length == 0 || value == Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(10134))
                {
                    MessageBox.Show(Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23338));
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true when the box is empty after trimming, so callers stop on true.
        /// validatedOnlyInt works the other way round and returns true on success.
        /// </summary>
        private bool validatedEmpty(TextBox txt, string value)
        {
            if (txt.Text.Trim().Length == 0)
            {
                MessageBox.Show(Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23382) + value);
                return true;
            }
            return false;
        }
        /// <summary>
        /// IsNumeric alone is not enough: a numeric string that does not fit in an int, such as
        /// "99999999999", still fails the TryParse step. Both failures show the same message.
        /// </summary>
        private bool validatedOnlyInt(TextBox txt, string value)
        {
            int num = 0;
            if (!ValidateHelper.IsNumeric(txt.Text.Trim()))
            {
                MessageBox.Show(value + Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23392));
                return false;
            }
            else if (!int.TryParse(txt.Text.Trim(), out num))
            {
                MessageBox.Show(value + Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23392));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Like validatedEmpty, returns true on failure. With count 200, a 201-character trimmed
        /// text shows the label, the limit and the suffix text.
        /// </summary>
        private bool validatedMaxLength(TextBox txt, string value, int count)
        {
            if (txt.Text.Trim().Length > count)
            {
                MessageBox.Show(value + Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23404) + count + Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23416));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each click opens a new non-modal picker filled with Id/Name pairs from gwRyeRPgI6. The
        /// picker is seeded with the current selection only when that list is non-empty.
        /// </summary>
        private void e33V1tDlUS_Click(object sender, EventArgs e)
        {
            var checkWindow = new CheckBoxListForm();
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            foreach (LinkBaseResponseInfo model in gwRyeRPgI6)
            {
                KeyValuePair<string, string> entity = new KeyValuePair<string, string>(model.Id.ToString(), model.Name);
                list.Add(entity);
            }
            if (gDNy7jYxwX != null && gDNy7jYxwX.Count > 0)
            {
                checkWindow.CheckedItems = gDNy7jYxwX;
            }
            checkWindow.InitialControl(this.e33V1tDlUS, list, null);
            checkWindow.SelectItemsChanged += new GetCheckedItemsHandler(checkWindow_SelectItemsChanged);
            checkWindow.Show(this);
        }

        /// <summary>
        /// Rebuilds gDNy7jYxwX from the picker's full checked list, so unchecked items are dropped.
        /// The button caption becomes a fixed text for none, another for all, or a formatted count.
        /// </summary>
        private void checkWindow_SelectItemsChanged(object sender, GetCheckedItemsEventArgs e)
        {
            bool selectedAll = false;
            gDNy7jYxwX.Clear();
            foreach (var item in e.CheckedList)
            {
                gDNy7jYxwX.Add(item);
                // If any checked item equals this constant, the caption shows the "all" text,
                // however many other items are checked.
                if (item == Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(2156))
                {
                    selectedAll = true;
                }
            }
            if (gDNy7jYxwX.Count <= 0)
            {
                this.e33V1tDlUS.Text = Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(21120);
            }
            else if (selectedAll)
            {
                this.e33V1tDlUS.Text = Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23426);
            }
            else
            {
                this.e33V1tDlUS.Text = string.Format(Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22494), gDNy7jYxwX.Count);
            }
        }

        #region 检测网址是否正常
        /// <summary>
        /// 检验网站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GZty0B9KeM_Click(object sender, EventArgs e)
        {
            // Shows a message while the test button is disabled and dTnVHLmvoH is still visible,
            // which is the state before authorization succeeds.
            if (!this.GZty0B9KeM.Enabled && this.dTnVHLmvoH.Visible)
            {
                MessageBox.Show(Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22840));
                return;
            }
            // An empty SiteUrl makes the click do nothing, with no message.
            if (string.IsNullOrEmpty(this.SiteUrl))
            {
                return;
            }
            //设置为检测中
            this.GZty0B9KeM.Enabled = false;
            var info = new LinkSiteStatusRequestInfo();
            // The recheck flag is read from the current caption, so it must be taken before the
            // suffix is appended on the next line changes that caption.
            info.IsRecheck = this.GZty0B9KeM.Text == Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22524);
            info.Url = this.SiteUrl;
            info.ApplyBaseInfo(LicenseEnvironment.Current);
            this.GZty0B9KeM.Text = this.GZty0B9KeM.Text + Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(6350);

            // The service call runs on a thread-pool thread, so the dialog stays responsive. The
            // button stays disabled until SiteStatusCompleted enables it again.
            new SiteStatusDelegate(CheckSiteStatus).BeginInvoke(info, null, null);
        }

        /// <summary>
        /// Runs on the worker thread and never touches controls directly. An exception becomes a
        /// prefixed message, and success stays false.
        /// </summary>
        void CheckSiteStatus(LinkSiteStatusRequestInfo requestInfo)
        {
            bool success = false;
            string apiMessage = string.Empty;
            try
            {
                success = LinkSiteApi.SiteStatus(requestInfo, ref apiMessage);
            }
            catch (Exception apiException)
            {
                apiMessage = Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23444) + apiException.Message;
            }
            // The result is handed to SiteStatusCompleted only through Invoke, when InvokeRequired
            // is true.
            if (this.InvokeRequired)
            {
                this.Invoke(new SiteStatusCompletedDelegate(SiteStatusCompleted), new object[] { requestInfo, success, apiMessage });
            }
        }

        /// <summary>
        /// Runs on the UI thread. A success message takes priority; otherwise any API or exception
        /// text is shown, or else a generic failure text.
        /// </summary>
        void SiteStatusCompleted(LinkSiteStatusRequestInfo requestInfo, bool success, ref string apiMessage)
        {
            string returnMsg = requestInfo.IsRecheck ? Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22524) : Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22512);
            if (success)
            {
                MessageBox.Show(returnMsg + Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23472));
                // IsUpdate is set before the form closes, so whoever opened the dialog can see
                // that the site was accepted.
                IsUpdate = true;
                this.Close();
            }
            else if (apiMessage.Length > 0)
            {
                MessageBox.Show(apiMessage);
            }
            else
            {
                MessageBox.Show(returnMsg + Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(23482));
            }
            this.GZty0B9KeM.Enabled = true;
            // The caption is rebuilt from the recheck flag, which removes the suffix added when
            // the test started.
            this.GZty0B9KeM.Text = requestInfo.IsRecheck ? Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22524) : Lorvarix.LinkExchange.WinMsgOut.jnBqzs4oykOK6gvCcyq(22512);
        }
        #endregion

        /// <summary>
        /// 处理回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Every text box routed here gets the same Enter-key handling.
            ProcessEnterKey(sender, e);
        }

        private void SiteAuth_Click(object sender, EventArgs e)
        {
            MySiteAuth authForm = new MySiteAuth();
            authForm.SiteUrl = SiteUrl;
            authForm.SiteName = SiteName;
            // ShowDialog blocks until the authorization window closes, so SiteAuthSuccess is read
            // only after the user has finished with it.
            authForm.ShowDialog();

            // 授权验证成功
            if (authForm.SiteAuthSuccess)
            {
                // Hiding dTnVHLmvoH and enabling the button together lets the guard in
                // GZty0B9KeM_Click pass, so testing is unlocked.
                this.dTnVHLmvoH.Visible = false;
                this.GZty0B9KeM.Enabled = true;
            }
        }
    }
}
