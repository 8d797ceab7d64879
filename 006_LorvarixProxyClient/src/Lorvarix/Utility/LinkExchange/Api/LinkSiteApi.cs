using System.Collections.Generic;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.Utility.LinkExchange.Api
{
    /// <summary>
    /// 网站接口: own sites, their pages and keywords, the blacklist.
    /// </summary>
    public static class LinkSiteApi
    {
        /// <summary>
        /// Adds or edits an own site: "0" when done, else the service's code (for example
        /// "response:link_site_repeat" for a site that is already listed); errMsg tells why.
        /// </summary>
        public static string AddEditSite(LinkAddSiteRequestInfo request, ref string errMsg)
        {
            return ApiClient.Post<string>("LinkSiteApi/AddEditSite", request, ref errMsg) ?? "";
        }

        /// <summary>The target site of an application, and the own sites that may apply.</summary>
        public static LinkApplySiteResponseInfo GetApplySiteInfo(LinkApplySiteRequestInfo request)
        {
            return ApiClient.Post<LinkApplySiteResponseInfo>("LinkSiteApi/GetApplySiteInfo", request);
        }

        /// <summary>One own site with its keywords.</summary>
        public static LinkMySiteResponseInfo MySite(MySiteRequestInfo request)
        {
            return ApiClient.Post<LinkMySiteResponseInfo>("LinkSiteApi/MySite", request);
        }

        /// <summary>The keywords of an own site.</summary>
        public static LinkMySiteKeyWordsResponseInfo MySiteKeyWords(MySiteRequestInfo request)
        {
            return ApiClient.Post<LinkMySiteKeyWordsResponseInfo>("LinkSiteApi/MySiteKeyWords", request);
        }

        /// <summary>One page of the user's sites (or site pages) with their SEO figures.</summary>
        public static LinkMySiteListResponseInfo GetMySiteList(LinkSiteRequestInfo request)
        {
            return ApiClient.Post<LinkMySiteListResponseInfo>("LinkSiteApi/GetMySiteList", request);
        }

        /// <summary>The addresses of the user's sites (or site pages).</summary>
        public static List<LinkMySiteUrlListResponseInfo> MySiteUrlList(MySiteUrlListRequestInfo request)
        {
            return ApiClient.Post<List<LinkMySiteUrlListResponseInfo>>("LinkSiteApi/MySiteUrlList", request);
        }

        public static LinkBlackSiteResponseInfo GetMyBlackSiteList(LinkSiteRequestInfo request)
        {
            return ApiClient.Post<LinkBlackSiteResponseInfo>("LinkSiteApi/GetMyBlackSiteList", request);
        }

        /// <summary>Adds (IsAdd) or removes a site of the user's blacklist.</summary>
        public static bool Add_DelBlackSite(LinkBlackSiteAddRequestInfo request)
        {
            return ApiClient.Post<bool>("LinkSiteApi/Add_DelBlackSite", request);
        }

        /// <summary>Deletes an own site (or site page); errMsg tells why not.</summary>
        public static bool DelSite(LinkSiteDelRequestInfo request, out string errMsg)
        {
            errMsg = "";
            return ApiClient.Post<bool>("LinkSiteApi/DelSite", request, ref errMsg);
        }

        /// <summary>Asks the service to refresh the site's figures now.</summary>
        public static bool SetFriendlinkUpdate(string siteUrl, bool updateLimited)
        {
            return ApiClient.Post<bool>("LinkSiteApi/SetFriendlinkUpdate", new { UserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID, SiteUrl = siteUrl, UpdateLimited = updateLimited });
        }

        /// <summary>The code that proves ownership when the site's home page carries it.</summary>
        public static string SiteAuthCode(MySiteRequestInfo request, ref string errMsg)
        {
            return ApiClient.Post<string>("LinkSiteApi/SiteAuthCode", request, ref errMsg);
        }

        /// <summary>Has the service look for the code on the site; errMsg tells why it failed.</summary>
        public static bool SiteAuth(MySiteRequestInfo request, ref string errMsg)
        {
            return ApiClient.Post<bool>("LinkSiteApi/SiteAuth", request, ref errMsg);
        }

        /// <summary>Has the service check the site and open it for exchanges; errMsg tells why not.</summary>
        public static bool SiteStatus(LinkSiteStatusRequestInfo request, ref string errMsg)
        {
            request.UserID = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;
            return ApiClient.Post<bool>("LinkSiteApi/SiteStatus", request, ref errMsg);
        }
    }
}
