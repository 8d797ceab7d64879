/*
 * Holds the delegate signatures declared for this form and a method that, on a background thread,
 * asks the link-site API for disposal records for the current site URL and user. It then shows in
 * lbl_queryDispose how long remains before the last record's window ends. The label update is
 * marshalled back to the UI thread with BeginInvoke.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.Caching;
using Lorvarix.Utility.Common;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Utility.WinFormUI;
using CCWin;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCSkinMain
    {
        private delegate void vMPLXvZx3L7iOADijW(string resCode, string siteUrl, string siteName, bool isCloseForm, string errMsg);

        private delegate void pRBtfRGuZ77CvWgWru(List<LinkBaseResponseInfo> siteTypeList);

        private delegate void xrOAf1bCTyxWthgLaL(LinkAddSiteRequestInfo addSiteRequestInfo, bool isCloseForm);

        private delegate void soZum8n6TEjglBeAbT(LinkSiteStatusRequestInfo siteStatusRequestInfo, bool updateApiSuc, ref string errMsg);

        private delegate void ouan6OtksMHfpObngb();

        private delegate void zRRUVH9HPkWE7lK9U4(bool enable, bool isCloseForm);

        private delegate void Ti8n6PYPMlyWBydlBY(LinkMySiteResponseInfo mySiteResponseInfo, string errMsg);

        private delegate void Kv0cnLvtHABc7KQ7xu();

        private delegate void nVYjFDasEa6QGSmpJ1();

        private delegate void yLcG8sJ5WnY9m1QVYc(LinkSiteStatusRequestInfo siteStatusRequestInfo);

        private void s8y7KqYyudyWvD5fCb()
		{
			// Captured by the thread lambda; it stays null if the API call throws, so the display
			// step below is skipped.
			List<DisposeSiteResponseInfo> responseInfo = null;
			Thread thread = new Thread(delegate
			{
				try
				{
					DisposeSiteRequestInfo disposeSiteRequestInfo = new DisposeSiteRequestInfo();
					disposeSiteRequestInfo.SiteUrl = SiteUrl;
					disposeSiteRequestInfo.UserID = LoginInfo.CurrentUser.UserID;
					disposeSiteRequestInfo.ReqTeyp = 1;
					responseInfo = LinkSiteApi.GetDisposeSiteList(disposeSiteRequestInfo);
				}
				catch (Exception ex)
				{
					LogHelper.Warn(Session.GetString(30348) + ex.Message);
				}
				// BeginInvoke needs a created window handle; a null or empty list leaves the label
				// unchanged.
				if (IsHandleCreated && responseInfo != null && responseInfo.Count > 0)
				{
					DateTime createTime = DateTime.MinValue;
					int num = 0;
					// Only the last item's values survive the loop.
					foreach (DisposeSiteResponseInfo item in responseInfo)
					{
						createTime = item.CreateTime;
						num = item.TimeSpan;
					}
					// Example: created at 08:00 with TimeSpan 5 and now 10:30 gives 2h30m
					// remaining; a past deadline gives a non-positive value and nothing is shown.
					TimeSpan timeSpan = createTime.AddHours(num) - DateTime.Now;
					if (timeSpan.TotalSeconds > 0.0)
					{
						// Floor of TotalHours keeps whole hours beyond a day (2.5 becomes 2),
						// while Minutes is only the 0–59 minute component (30).
						string text = Session.GetString(30384) + Math.Floor(timeSpan.TotalHours) + Session.GetString(30444) + timeSpan.Minutes + Session.GetString(30452);
						BeginInvoke((MethodInvoker)delegate
						{
							lbl_queryDispose.Text = text;
						});
					}
				}
			});
			// A background thread does not keep the process alive after the form closes.
			thread.IsBackground = true;
			thread.Start();
		}
    }
}
