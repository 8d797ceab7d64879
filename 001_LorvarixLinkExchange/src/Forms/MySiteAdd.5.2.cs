/*
 * Handles the source-picker menu, the site-check button and disposal on this form. The menu
 * handler lists UqbTSchsm9 in a CheckBoxListForm and seeds it with the current GXFTXNG4YG
 * selection. The dialog's callback then refills GXFTXNG4YG and sets the text of yBxPuuWbnx from
 * it, so both handlers share that list. The check button reduces pQPTzv7QwY to host text.
 */
using Lorvarix.Data.LinkExchange.Controllers;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Common;
using CCWin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Forms {
    public partial class MySiteAdd : CCSkinMain
    {
        #region 获取我的网站来源菜单点击事件

        void mnu_GetMySourceFromApi_Click(object sender, EventArgs e)
        {
            // Nothing opens while UqbTSchsm9 is null. Each item becomes a pair of its Id as text
            // and its Name, so Id 5 named "A" gives ("5", "A").
            if (UqbTSchsm9 != null)
            {
                CheckBoxListForm checkboxListForm = new CheckBoxListForm();

                List<KeyValuePair<string, string>> sourceList = new List<KeyValuePair<string, string>>();

                foreach (var item in UqbTSchsm9)
                {
                    var source = new KeyValuePair<string, string>(item.Id.ToString(), item.Name);
                    sourceList.Add(source);
                }


                // The earlier selection is handed over only when it is non-empty, so the dialog
                // reopens with the last choice checked.
                if (GXFTXNG4YG != null && GXFTXNG4YG.Count > 0)
                {
                    checkboxListForm.CheckedItems = GXFTXNG4YG;
                }

                checkboxListForm.InitialControl(this.yBxPuuWbnx, sourceList, null);
                // Every menu click builds a new dialog and subscribes this handler to it.
                checkboxListForm.OnGetCheckedItemClick += new GetCheckedItemsHandler(checkboxListForm_OnGetCheckedItemClick);
                checkboxListForm.Show(this);
            }
        }

        void checkboxListForm_OnGetCheckedItemClick(object sender, GetCheckedItemsEventArgs e)
        {
            bool isAllSelected = false;
            // GXFTXNG4YG must already exist here. Its contents are replaced by the checked list,
            // which is what the next menu open reads.
            GXFTXNG4YG.Clear();
            foreach (var item in e.CheckedList)
            {
                GXFTXNG4YG.Add(item);
                if (item == HardNames.GET_ALL_SOURCE)
                {
                    isAllSelected = true;
                }
            }

            if (GXFTXNG4YG.Count == 0)
            {
                this.yBxPuuWbnx.Text = HardStrings.GET_MY_SOURCE;

                return;
            }

            // For example, three checked items without GET_ALL_SOURCE give SELECT_SOURCE formatted
            // with 3. Any checked GET_ALL_SOURCE shows ALL_SOURCE instead.
            if (!isAllSelected)
            {
                this.yBxPuuWbnx.Text = string.Format(HardStrings.SELECT_SOURCE, GXFTXNG4YG.Count);
            }
            else
            {
                this.yBxPuuWbnx.Text = HardStrings.ALL_SOURCE;
            }
        }
        void mnu_GetMySourceFromApi_ReLoad(object sender, EventArgs e)
        {
            // The chained assignment empties both values before r4lTpxrnMc(false) runs.
            this.SiteUrl = this.SiteName = string.Empty;

            r4lTpxrnMc(false);
        }
        #endregion

        #region 检查域名是否支持点击事件
        void btnCheckSite_Click(object sender, EventArgs e)
        {
            // Empty input returns without any message.
            if (this.pQPTzv7QwY.TextLength == 0)
            {
                return;
            }

            if (this.pQPTzv7QwY.Text.StartsWith("http://"))
            {
                this.pQPTzv7QwY.Text = this.pQPTzv7QwY.Text.Replace("http://", "");
            }
            else if (this.pQPTzv7QwY.Text.StartsWith("https://"))
            {
                this.pQPTzv7QwY.Text = this.pQPTzv7QwY.Text.Substring("https://".Length);
            }

            Uri uri;
            if (Uri.TryCreate("http://" + this.pQPTzv7QwY.Text, UriKind.Absolute, out uri))
            {
                if (IsSitePage)
                {
                    // DnsSafeHost keeps only the host, so "example.com/path?x=1" becomes
                    // "example.com"; when IsSitePage is false the typed text is left whole.
                    this.pQPTzv7QwY.Text = uri.DnsSafeHost;
                }
            }
            else
            {
                // The message names a site or a page depending on IsSitePage. The text is then
                // selected so it can be retyped.
                MessageBox.Show(string.Format(HardStrings.ERR_MSG_FORMAT_INVALID_W1, IsSitePage ? HardStrings.W_M_SITE : HardStrings.W_P_PAGE));
                this.pQPTzv7QwY.Focus();
                this.pQPTzv7QwY.SelectAll();
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // FLoTWqG30B is released only on explicit disposal, while the base call runs in both
            // cases.
            if (disposing && (FLoTWqG30B != null))
            {
                FLoTWqG30B.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
