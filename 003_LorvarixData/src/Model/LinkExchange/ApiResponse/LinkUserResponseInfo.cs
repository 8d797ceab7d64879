namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 用户信息[响应]: the signed-in user, and the service line that serves the user's calls.
    /// </summary>
    public class LinkUserResponseInfo
    {
        public string UserID { get; set; }

        public string UserName { get; set; }

        public int VipType { get; set; }

        /// <summary>Days left of the VIP membership.</summary>
        public int Vip_expire_date { get; set; }

        public string UserQQ { get; set; }

        public string Email { get; set; }

        public string ServiceLine { get; set; }
    }
}
