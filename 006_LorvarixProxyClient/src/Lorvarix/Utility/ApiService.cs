/*
 * Queries the exchange hall through the link-exchange service: one shared instance posts the
 * filters as JSON to ApiService/QueryLinkExchangeCenter.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange.Api;

namespace Lorvarix.Utility
{
    /// <summary>
    /// 交换大厅服务
    /// </summary>
    public class ApiService
    {
        public static readonly ApiService Instance = new ApiService();

        /// <summary>One page of other users' sites matching the filters.</summary>
        public LinkExchangeCenterResponseInfo QueryLinkExchangeCenter(LinkExchangeCenterRequestInfo request)
        {
            // Gives null when the address is unset, the call fails, the service refuses or Data is
            // null.
            return ApiClient.Post<LinkExchangeCenterResponseInfo>("ApiService/QueryLinkExchangeCenter", request);
        }
    }
}
