namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 我的网站地址列表[请求]
    /// </summary>
    public class MySiteUrlListRequestInfo
    {
        public string UserID { get; set; }

        /// <summary>"true" for site pages, "false" for sites.</summary>
        public string IsSitePage { get; set; }
    }
}
