using Lorvarix.Data.Model.LinkExchange.ApiRequest;

namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>
    /// 友链检查结果: the request checked and what was found.
    /// </summary>
    public class LinkSiteCheckResponseInfo
    {
        public LinkSiteCheckRequestInfo Request { get; set; }

        public LinkSiteCheckStatusEnum Status { get; set; }
    }
}
