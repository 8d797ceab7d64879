/*
 * Fetches the lookup lists of site types and link types from the link-exchange service, one POST
 * through ApiClient each.
 */
using System.Collections.Generic;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.Utility.LinkExchange.Api
{
    /// <summary>
    /// 基础数据接口: site types and link types.
    /// </summary>
    public static class LinkBaseInfoApi
    {
        public static List<LinkBaseResponseInfo> GetLinkSiteType(bool onlyOnline)
        {
            // onlyOnline is posted as OnlyOnline; the result is null on any failure, not an empty
            // list.
            return ApiClient.Post<List<LinkBaseResponseInfo>>("LinkBaseInfoApi/GetLinkSiteType", new { OnlyOnline = onlyOnline });
        }

        public static List<LinkBaseResponseInfo> GetLinkType(bool onlyOnline)
        {
            return ApiClient.Post<List<LinkBaseResponseInfo>>("LinkBaseInfoApi/GetLinkType", new { OnlyOnline = onlyOnline });
        }
    }
}
