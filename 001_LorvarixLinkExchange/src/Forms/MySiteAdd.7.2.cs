/*
 * Adds a site to the remote platform in the background. AddSiteRemote queues AddSiteRemoteAsyncPr
 * through a delegate's BeginInvoke, and AddSiteRemoteCallback ends it. The worker calls
 * LinkSiteApiHelper.AddSiteApi; a null result goes to AddSiteClick. A non-empty list asks the user
 * to confirm, after which AutoHandleHelper adds the site remotely and a local MySite row may be
 * written. An empty list closes the form with OK. Failures that reach the callback restore the
 * cursor and OK button and show a message.
 */
using Lorvarix.Data.BLL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Utils;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Utility;
using CCWin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinCommon;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCSkinMain
    {
        /// <summary>
        /// 从远程平台异步处理添加网站
        /// </summary>
        private void AddSiteRemote(LinkAddSiteRequestInfo info, bool isCloseForm)
        {
            // AddSiteRemoteAsyncPr calls Invoke on this form, so nothing is started after
            // disposal.
            if (this.IsDisposed) return;

            // The IAsyncResult goes to AddSiteRemoteCallback, where EndInvoke is called.
            IAsyncResult rs = new AddSiteRemoteDelegate(AddSiteRemoteAsyncPr).BeginInvoke(info,isCloseForm, new AsyncCallback(AddSiteRemoteCallback), null);
        }

        delegate void AddSiteRemoteDelegate(LinkAddSiteRequestInfo requestInfo,bool isCloseForm);

        /// <summary>
        /// Executes on a thread-pool thread. Each control change is wrapped in Invoke, which waits
        /// for the UI thread, so dialogs shown inside finish before the worker moves on.
        /// </summary>
        private void AddSiteRemoteAsyncPr(LinkAddSiteRequestInfo requestInfo, bool isCloseForm)
        {
            List<DisposeSiteResponseInfo> responseInfo = null;
            try
            {
                responseInfo = LinkSiteApiHelper.AddSiteApi(requestInfo);
            }
            catch
            {
                // If the request throws, the cursor and OK button are restored and a message is
                // shown.
                if (this.IsDisposed) return;
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.Cursor = Cursors.Default;
                    this.btnOK.Enabled = true;
                    MessageExUtil.ShowMessage("添加网站地址失败");
                }));
                return;
            }

            if (responseInfo == null)//远程访问异常
            {
                // A null result is passed to AddSiteClick. This call happens here on the worker
                // thread, not through Invoke.
                AddSiteClick();
            }
            else
            {
                // The form can close during the request, and Invoke on a disposed form would
                // throw.
                if (this.IsDisposed) return;

                this.Invoke(new MethodInvoker(delegate()
                {
                    this.Cursor = Cursors.Default;
                    this.btnOK.Enabled = true;
                    List<DisposeSiteResponseInfo> response = responseInfo;
                    if (response == null)//远程异常
                    {
                        AddSiteClick();
                    }
                    else
                    {
                        // A non-empty list means the platform already holds this site. An empty
                        // list closes the dialog with OK.
                        if (response.Count > 0)
                        {
                            this.lblMsg.Visible = false;

                            var rs = MessageExUtil.ShowMessage("该网站已存在平台，请【确定】继续操作!");

                            // Cancel closes the form only when isCloseForm is true; otherwise
                            // lblMsg becomes visible again.
                            if (rs == DialogResult.Cancel)
                            {
                                if (isCloseForm)
                                    Close();
                                else
                                    lblMsg.Visible = true;
                            }
                            else
                            {
                                // _errMsg goes by reference so the helper can write into it. The
                                // failure message below is fixed text.
                                _addSiteInfo = AutoHandleHelper.AddMySiteAtRemote(SiteUrl, SiteName, ref _errMsg);//添加远程平台

                                // A null result or an ID of 0 or less leaves the form open and
                                // writes nothing locally.
                                if (_addSiteInfo == null || _addSiteInfo.ID <= 0)
                                {
                                    MessageExUtil.ShowMessage("添加网站地址失败");
                                    return;
                                }

                                //处理下一本地网站是否存在...
                                if (System.IO.Directory.Exists(PathUtil.AppPath + @"BasicData\交换友链\网站管理"))
                                {
                                    // The local row is written only when the data directory under
                                    // PathUtil.AppPath exists. It reuses the remote ID as RecID.
                                    Data.BLL.LinkExchange.MySite bll1 = new Data.BLL.LinkExchange.MySite();
                                    bll1.Add(new Data.Model.LinkExchange.MySite()
                                    {
                                        RecID = _addSiteInfo.ID,
                                        Name = _addSiteInfo.Name,
                                        Url = _addSiteInfo.Url,
                                        Addtime = DateTime.Now
                                    });
                                }
                                // DialogResult must be set before Close for a ShowDialog caller to
                                // receive OK.
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                        else//无相同网址存在
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                }));
            }
        }
        
        /// <summary>
        /// 远程添加网站
        /// </summary>
        private void AddSiteRemoteCallback(IAsyncResult ar)
        {
            try
            {
                // A delegate's BeginInvoke returns a remoting AsyncResult, whose AsyncDelegate is
                // the instance that EndInvoke needs.
                AddSiteRemoteDelegate dlgt = (AddSiteRemoteDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // EndInvoke completes the async call. Any exception from the worker is rethrown
                // here and reported to the user.
                dlgt.EndInvoke(ar);

            }
            catch (Exception)
            {
                // BeginInvoke on a disposed form throws, so the UI reset is skipped after the form
                // is gone.
                if (this.IsDisposed) return;
                // BeginInvoke posts the reset to the UI thread and returns, so the callback thread
                // does not wait for the message box.
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    this.Cursor = Cursors.Default;
                    this.btnOK.Enabled = true;
                    MessageExUtil.ShowMessage("添加网站地址失败");
                }));
            }
        }
    }
}
