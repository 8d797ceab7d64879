using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.Utility.LinkExchange.Api
{
    /// <summary>
    /// 用户接口
    /// </summary>
    public static class LinkUserApi
    {
        /// <summary>Signs in: the user with this name and password, or null (errMsg says why).</summary>
        public static LinkUserResponseInfo GetUserInfo(string userName, string password, ref string errMsg)
        {
            return ApiClient.Post<LinkUserResponseInfo>("LinkUserApi/GetUserInfo", new { UserName = userName, Password = password }, ref errMsg);
        }

        public static LinkUserResponseInfo GetUserInfo(string userName, string password)
        {
            string errMsg = "";
            return GetUserInfo(userName, password, ref errMsg);
        }

        /// <summary>Saves the user's QQ number.</summary>
        public static bool PostUserQQ(string userId, string userQQ, ref string errMsg)
        {
            return ApiClient.Post<bool>("LinkUserApi/PostUserQQ", new { UserID = userId, UserQQ = userQQ }, ref errMsg);
        }
    }
}
