/*
 * Fetches the site's pending processing records from the service and turns the last one into a
 * remaining-time label. LoadDisposeSites stores the reply in responseInfo, and ShowDisposeTime
 * then reads it, so the load must run first. A failed request is only logged and leaves
 * responseInfo unchanged. The delegates below declare callback signatures for the form.
 */
#region 系统命名空间
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LinkExchangeAPI = Lorvarix.Utility.LinkExchange.Api.LinkSiteApi;
#endregion

#region 项目命名空间
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon.Util;

#endregion
namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCWin.CCSkinMain
    {
        /// <summary>
        /// 网站处理信息的加载与显示
        /// </summary>
        private sealed partial class DisposeSiteState
        {
            /// <summary>
            /// 从服务器获取网站处理列表
            /// </summary>
            internal void LoadDisposeSites()
            {
                try
                {
                    // The request is built from jj's SiteUrl and the logged-in user's ID, with
                    // ReqTeyp set to 1.
                    DisposeSiteRequestInfo requestInfo = new DisposeSiteRequestInfo();
                    requestInfo.SiteUrl = jj.SiteUrl;
                    requestInfo.UserID = LoginInfo.CurrentUser.UserID;
                    requestInfo.ReqTeyp = 1;
                    responseInfo = LinkExchangeAPI.GetDisposeSiteList(requestInfo);
                }
                catch (Exception ex)
                {
                    // If the call throws, the assignment never happens. responseInfo keeps its
                    // earlier value, and the caller sees no error, only a logged warning.
                    LogHelper.Warn("获取网站处理信息失败：" + ex.Message);
                }
            }

            /// <summary>
            /// 显示处理剩余时间
            /// </summary>
            internal void ShowDisposeTime()
            {
                // Nothing is written until jj's handle has been created.
                if (!jj.IsHandleCreated)
                {
                    return;
                }
                // With no records there is nothing to show, and the label keeps its current text.
                if (responseInfo == null || responseInfo.Count <= 0)
                {
                    return;
                }

                DateTime createTime = DateTime.MinValue;
                int hours = 0;
                // Each pass overwrites both values, so only the last record in the list sets the
                // deadline.
                foreach (DisposeSiteResponseInfo item in responseInfo)
                {
                    createTime = item.CreateTime;
                    hours = item.TimeSpan;
                }

                // The deadline is the record's creation time plus its hour count. For example, a
                // record created at 10:00 with TimeSpan 5, read at 12:30, leaves 2.5 hours.
                TimeSpan remain = createTime.AddHours((double)hours) - DateTime.Now;
                // If the deadline has already passed, the label is left as it was.
                if (remain.TotalSeconds > 0d)
                {
                    // Math.Floor keeps the whole hours, including any beyond a day, and Minutes
                    // adds the 0 to 59 minute part. So 2.5 hours reads 剩余2小时30分钟.
                    jj.lblDisposeTime.Text = string.Concat(new object[] { "剩余", Math.Floor(remain.TotalHours), "小时", remain.Minutes, "分钟" });
                }
            }
        }

	    /// <summary>
	    /// GeneralCallback takes no arguments and returns nothing.
	    /// </summary>
	    private delegate void GeneralCallback();
        /// <summary>
        /// 添加松发信息到服务器 bool: 是否关闭窗体
        /// </summary>
	    private delegate void AddSiteCallback(LinkAddSiteRequestInfo addSiteRequestInfo, bool isCloseForm);


		/// <summary>
        /// 更新状态
        /// </summary>
        private delegate void UpdateStatusCallback(LinkSiteStatusRequestInfo siteStatusRequestInfo);

        /// <summary>
        /// 更新状态
        /// </summary>
        private delegate void UpdateStatusResultCallback(LinkSiteStatusRequestInfo siteStatusRequestInfo, Boolean updateApiSuc, ref String errMsg);

        /// <summary>
        /// 委托，调用方法设置控件属性 String推荐类型
        /// </summary>
        private delegate void AddSiteResultCallback(string resCode, string siteUrl, string siteName, bool isCloseForm, string errMsg);
	    /// <summary>
        /// 获取发布线  bool: true 开始状态按钮 关闭按钮 
        /// </summary>
        private delegate void SetButtonsEnabledCallback(bool enable, bool isCloseForm);
		/// <summary>
        /// 返回 获取我的网站的服务器信息，是否显示未完工网站提示
        /// </summary>
        /// <param name="mySiteResponseInfo"></param>
        private delegate void MySiteInfoCallback(LinkMySiteResponseInfo mySiteResponseInfo, String errMsg);
        /// <summary>
        /// 网站类型回调
        /// </summary>
        private delegate void SiteTypeCallback(List<LinkBaseResponseInfo> siteTypeList);
	    #region 委托

        /// <summary>
        /// 获取搜索引擎类型
        /// </summary>
        private delegate void SearchEngineTypeCallback();
        /// <summary>
        /// 搜索结果回调函数
        /// </summary>
        private delegate void SearchResultCallback();

        #endregion

    }
}
