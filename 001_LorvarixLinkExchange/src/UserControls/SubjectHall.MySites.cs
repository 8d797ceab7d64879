/*
 * Refresh loads the signed-in user's sites into data, relabels each one with its address, and puts
 * a blank-address entry first.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using Lorvarix.Data.Model;
    using Lorvarix.Data.Model.LinkExchange.ApiRequest;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.Utility.LinkExchange.Api;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class SubjectHall : UserControl, IMainFunction
    {
        // Methods
        public void Refresh(string isSitePge, string linkType)
        {
            this.mySiteUrlList = LinkSiteApi.MySiteUrlList(new MySiteUrlListRequestInfo { UserID = LoginInfo.CurrentUser.UserID, IsSitePage = isSitePge });
            // A null or empty reply is replaced by a new list, so the insert below always has a
            // list to work on and data always holds at least the leading entry.
            if (this.mySiteUrlList == null || this.mySiteUrlList.Count == 0)
            {
                this.mySiteUrlList = new List<LinkMySiteUrlListResponseInfo>();
            }
            foreach (LinkMySiteUrlListResponseInfo info in this.mySiteUrlList)
            {
                // Relabelled in place: for example, the name "Blog" with the address "a.com"
                // becomes "Blog[a.com]".
                info.SiteName = Extension.format("{0}[{1}]", new object[] { info.SiteName, info.SiteUrl });
            }
            LinkMySiteUrlListResponseInfo item = new LinkMySiteUrlListResponseInfo {
                SiteUrl = "",
                SiteName = "不指定友情链接网站" + linkType
            };
            // Index 0 makes the blank-address entry come before every fetched site.
            this.mySiteUrlList.Insert(0, item);
        }

        private delegate bool CreateRequestHandler(out LinkExchangeCenterRequestInfo request, bool searchByPageControl = false);
    }
}
