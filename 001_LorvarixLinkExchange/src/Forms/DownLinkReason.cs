/*
 * Collects a withdrawal reason for one link exchange and submits it to the link-exchange API. The
 * caller first passes the exchange's identifiers through InitParam, which stores them in private
 * fields through the properties. The action button then validates the trimmed reason and builds a
 * request from those fields plus the logged-in user. It runs the API call through an asynchronous
 * helper whose completion callback either sets DownLinkSuccess and closes the form, or restores
 * the button for another attempt.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Data.Model;
using WinCommon;

namespace Lorvarix.LinkExchange.Forms
{
    //
    // 类名: 申请撤销友情链接窗体
    //
    public partial class DownLinkReason : CCWin.CCSkinMain
    {
        private int id;
        private string exchangeID;
        private string siteUrl;
        private string otherUserID;
        private string otherSiteUrl;
        /// <summary>
        /// Set to true only after the API reports success, just before the form closes; it stays
        /// false when the user cancels or the request fails.
        /// </summary>
        public bool DownLinkSuccess = false;

        //
        // 构造函数
        //
        public DownLinkReason()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);

            //
            // 设置界面皮肤
            //
            SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { btnCancel, btnActing });
        }

        //
        // 初始化参数
        // 方法名:InitParam
        //
        public void InitParam(int id, string exchangeID, string siteUrl, string otherUserID, string otherSiteUrl)
        {
            // InitParam must run before the action button is clicked, otherwise the request
            // carries 0 and null for these values.
            ID = id;
            ExchangeID = exchangeID;
            SiteUrl = siteUrl;
            OtherUserID = otherUserID;
            OtherSiteUrl = otherSiteUrl;
        }

        #region 属性
        //
        // 编号 [exchange.UID]
        //
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        //
        // 标识编号（唯一凭证）
        //
        public string ExchangeID
        {
            get { return exchangeID; }
            set { exchangeID = value; }
        }

        //
        // 本站URL
        //
        public string SiteUrl
        {
            get { return siteUrl; }
            set { siteUrl = value; }
        }

        //
        // 对方用户编号（邮箱）
        //
        public string OtherUserID
        {
            get { return otherUserID; }
            set { otherUserID = value; }
        }

        //
        // 对方网址
        //
        public string OtherSiteUrl
        {
            get { return otherSiteUrl; }
            set { otherSiteUrl = value; }
        }
        #endregion 属性


        //
        // 盟友操作
        // 方法名:btnActing_Click
        //
        private void btnActing_Click(object e, EventArgs g)
        {
            //
            // 参数检查
            //
            if (WinCommon.Util.StrFunc.GetStrLength(txtReasonText.Text.Trim()) == 0)
            {
                MessageExUtil.ShowTips("请输入[申请撤销理由]。");
                return;
            }
            // Both checks measure the trimmed text with GetStrLength, so surrounding whitespace
            // never counts; a result of 1000 or more is rejected, making 999 the largest accepted
            // length.
            if (WinCommon.Util.StrFunc.GetStrLength(txtReasonText.Text.Trim()) >= 1000)
            {
                MessageExUtil.ShowTips("[申请撤销理由]的长度不能超过1000个字。");
                return;
            }

            //
            // API实例化
            // -2:用户对友情链接的撤销操作
            //
            LinkExchangeActionRequestInfo exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();
            exchangeActionRequestInfo.ID = ID;
            exchangeActionRequestInfo.ExchangeID = ExchangeID;
            // The user comes from the login state rather than from InitParam, so
            // LoginInfo.CurrentUser must be set whenever this dialog is used.
            exchangeActionRequestInfo.UserID = LoginInfo.CurrentUser.UserID;
            exchangeActionRequestInfo.ActionType = -2;
            exchangeActionRequestInfo.SiteUrl = SiteUrl;
            exchangeActionRequestInfo.OtherUserID = OtherUserID;
            exchangeActionRequestInfo.OtherSiteUrl = OtherSiteUrl;
            exchangeActionRequestInfo.Reason = txtReasonText.Text.Trim();

            //
            // 请求API
            //
            bool apiPostSuc = false;
            // Both delegates capture apiPostSuc and errMsg, which is how the Begin delegate's
            // result reaches the End delegate.
            string errMsg = String.Empty;
            // Disabling the button stops a second click from sending a duplicate request while the
            // first is pending; it is re-enabled only on failure.
            btnActing.Enabled = false;
            btnActing.Text = "正在提交...";
            new WinCommon.FormHelper.AsyncMethodInvokeHelper(
                //Begin Method
                delegate()
                {
                    apiPostSuc = LinkExchangeApi.LinkExchangeAction(exchangeActionRequestInfo, ref errMsg);
                },

                //End Method
                delegate()
                {
                    // Skips every control update when the form has no window handle, for example
                    // if it was closed while the request was in flight.
                    if (this.IsHandleCreated)
                    {
                        if (apiPostSuc)
                        {
                            MessageExUtil.ShowTips("申请撤销成功。");
                            // The flag is set before Close so that it is already true when the
                            // caller regains control after the dialog closes.
                            this.DownLinkSuccess = true;

                            //
                            // Close
                            //
                            this.Close();
                        }
                        else
                        {
                            MessageExUtil.ShowTips("撤销请求错误:" + errMsg);
                            // Restores the designer's original caption and state so the user can
                            // edit the reason and retry.
                            btnActing.Enabled = true;
                            btnActing.Text = "申请撤销";
                        }
                    }
                }, this).BeginInvoke();
        }


        //
        // 取消 - 关闭窗体
        // 方法名:btnCancel_Click
        //
        private void btnCancel_Click(object e, EventArgs g)
        {
            this.Close();
        }


        //
        // [Ctrl + A] 键盘输入事件
        // 方法名:txt_KeyDown
        //
        private void txt_KeyDown(object e, KeyEventArgs g)
        {
            // The designer wires this handler to the reason text box's KeyDown event, and the key
            // handling itself lives in KeyBoardHelper.
            KeyBoardHelper.SelectAll(e, g);
        }
    }
}
