namespace Lorvarix.Utility.LinkExchange.Api
{
    /// <summary>
    /// 用户接口
    /// </summary>
    public static class LinkUserApi
    {
        /// <summary>Saves the user's QQ number.</summary>
        public static bool PostUserQQ(string userId, string userQQ, ref string errMsg)
        {
            return ApiClient.Post<bool>("LinkUserApi/PostUserQQ", new { UserID = userId, UserQQ = userQQ }, ref errMsg);
        }
    }
}
