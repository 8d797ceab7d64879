/*
 * Fetches the current user's site URL list through LinkSiteApi, stores it in the shared
 * MySiteUrlList field, relabels each entry with its URL, and puts a placeholder entry first whose
 * label carries the link type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class SubjectHall : UserControl, IMainFunction
    {
        /// <summary>
        /// 获取我的当前站点域名列表
        /// </summary>
        private void GetMyDomainList(string linkType, string isSitePge)
        {
            MySiteUrlList = LinkSiteApi.MySiteUrlList(new MySiteUrlListRequestInfo()
            {
                UserID = LoginInfo.CurrentUser.UserID,
                IsSitePage = isSitePge
            });

            // A null or empty result is swapped for an empty list, so the loop and Insert below
            // still work and the list ends up holding only the placeholder.
            if (MySiteUrlList == null || MySiteUrlList.Count == 0)
            {
                MySiteUrlList = new List<LinkMySiteUrlListResponseInfo>();
            }
            foreach (var item in MySiteUrlList)
            {
                item.SiteName = "{0}({1})".format(item.SiteName, item.SiteUrl);
            }
            // The placeholder's empty SiteUrl is what sets it apart from real sites, and inserting
            // at index 0 keeps it first.
            LinkMySiteUrlListResponseInfo siteInfo = new LinkMySiteUrlListResponseInfo();
            siteInfo.SiteUrl = "";
            siteInfo.SiteName = string.Format("站点URL:Pin 当前来源页:{0}", linkType);
            MySiteUrlList.Insert(0, siteInfo);
        }

        /// <summary>
        /// Callers get the built request through the out parameter.
        /// </summary>
        private delegate bool ExecuteFunc(out LinkExchangeCenterRequestInfo request,bool searchByPageControl=false);
    }
}
