using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange.Api;

namespace Lorvarix.Utility
{
    /// <summary>
    /// 专题大厅服务
    /// </summary>
    public static class LinkExchangeHelper
    {
        /// <summary>One page of other users' site pages (subjects) matching the filters.</summary>
        public static LinkExchangeCenterResponseInfo LinkExchangeCenterView(LinkExchangeCenterRequestInfo request)
        {
            return ApiClient.Post<LinkExchangeCenterResponseInfo>("LinkExchangeHelper/LinkExchangeCenterView", request);
        }
    }
}
