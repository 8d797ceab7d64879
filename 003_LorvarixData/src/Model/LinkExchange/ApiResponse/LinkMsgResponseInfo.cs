using Lorvarix.Data.Model.Api;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 消息[响应]: a message of the message centre (MsgCenterResponse), with the client's tick.
    /// </summary>
    public class LinkMsgResponseInfo : MsgCenterResponse
    {
        /// <summary>Client-side: ticked in the message list.</summary>
        public bool Checked { get; set; }
    }
}
