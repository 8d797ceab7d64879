using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.Utility.LinkExchange.Api
{
    /// <summary>
    /// 网站接口: own sites, their pages and keywords, the blacklist.
    /// </summary>
    public static class LinkSiteApi
    {
        public static LinkBlackSiteResponseInfo GetMyBlackSiteList(LinkSiteRequestInfo request)
        {
            return ApiClient.Post<LinkBlackSiteResponseInfo>("LinkSiteApi/GetMyBlackSiteList", request);
        }

        /// <summary>Adds (IsAdd) or removes a site of the user's blacklist.</summary>
        public static bool Add_DelBlackSite(LinkBlackSiteAddRequestInfo request)
        {
            return ApiClient.Post<bool>("LinkSiteApi/Add_DelBlackSite", request);
        }
    }
}
