using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.Utility.LinkExchange.Api
{
    /// <summary>
    /// 交换接口: applications and exchanges.
    /// </summary>
    public static class LinkExchangeApi
    {
        /// <summary>Changes the keyword of an exchange.</summary>
        public static bool UpdateLinkKeyWord(LinkSiteKeyWordRequestInfo request)
        {
            return ApiClient.Post<bool>("LinkExchangeApi/UpdateLinkKeyWord", request);
        }

        /// <summary>One page of the user's finished exchanges.</summary>
        public static LinkMyExchangeResponseInfo GetMyExchangeList(LinkSiteRequestInfo request)
        {
            return ApiClient.Post<LinkMyExchangeResponseInfo>("LinkExchangeApi/GetMyExchangeList", request);
        }

        /// <summary>Applies for an exchange; false with errMsg when the service refuses.</summary>
        public static bool PostLinkApply(LinkApplyExchangeRequestInfo request, ref string errMsg)
        {
            return ApiClient.Post<bool>("LinkExchangeApi/PostLinkApply", request, ref errMsg);
        }

        /// <summary>
        /// One page of the applications a tab lists: RequestType carries the tab's list key.
        /// </summary>
        public static LinkApplyingSiteReponseInfo GetApplyingSiteList(LinkSiteRequestInfo request)
        {
            return ApiClient.Post<LinkApplyingSiteReponseInfo>("LinkExchangeApi/GetApplyingSiteList", request);
        }

        /// <summary>
        /// One page of the agreed exchanges a tab lists: RequestType carries the tab's list key.
        /// </summary>
        public static LinkAgreeApplySiteResponseInfo GetAgreeApplySiteList(LinkSiteRequestInfo request)
        {
            return ApiClient.Post<LinkAgreeApplySiteResponseInfo>("LinkExchangeApi/GetAgreeApplySiteList", request);
        }

        /// <summary>Acts on an exchange (see ActionType); false with errMsg when refused.</summary>
        public static bool LinkExchangeAction(LinkExchangeActionRequestInfo request, ref string errMsg)
        {
            return ApiClient.Post<bool>("LinkExchangeApi/LinkExchangeAction", request, ref errMsg);
        }
    }
}
