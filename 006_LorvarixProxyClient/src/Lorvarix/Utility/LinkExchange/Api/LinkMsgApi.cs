/*
 * Reads, marks and erases the user's messages on the link-exchange service; each method is one
 * POST through ApiClient and gives null or false when the call fails.
 */
using System.Collections.Generic;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.Utility.LinkExchange.Api
{
    /// <summary>
    /// 消息接口: the user's messages.
    /// </summary>
    public static class LinkMsgApi
    {
        public static List<LinkMsgResponseInfo> GetAllMsg(string userId)
        {
            // Null on failure, not an empty list.
            return ApiClient.Post<List<LinkMsgResponseInfo>>("LinkMsgApi/GetAllMsg", new LinkMsgRequestInfo { UserID = userId });
        }

        /// <summary>The user's oldest unread notice, or null when none is unread.</summary>
        public static LinkMsgResponseInfo GetNewMsg(string userId)
        {
            return ApiClient.Post<LinkMsgResponseInfo>("LinkMsgApi/GetNewMsg", new LinkMsgRequestInfo { UserID = userId });
        }

        public static bool SetRead(int id)
        {
            // The bare ID is the JSON body, a number rather than an object.
            return ApiClient.Post<bool>("LinkMsgApi/SetRead", id);
        }

        public static bool EraseMessage(IList<int> ids)
        {
            // The IDs are posted as a JSON array; false also when Data is null.
            return ApiClient.Post<bool>("LinkMsgApi/EraseMessage", ids);
        }
    }
}
