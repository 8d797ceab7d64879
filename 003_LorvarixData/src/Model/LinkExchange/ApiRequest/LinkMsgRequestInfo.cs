namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 链接消息[请求]
    /// </summary>
    public class LinkMsgRequestInfo
    {

        /// <summary>
        /// ID编号
        /// </summary>
        public string UserID { get; set; }


        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// ID编号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 交互对象
        /// </summary>
        public string ToUserID { get; set; }


        /// <summary>
        /// 消息标题
        /// </summary>
        public string MsgTitle { get; set; }


        /// <summary>
        /// 消息内容
        /// </summary>
        public string MsgContent { get; set; }

        /// <summary>
        /// 相关链接
        /// </summary>
        public string MsgLink { get; set; }


        /// <summary>
        /// 消息时间
        /// </summary>
        public string MsgTime { get; set; }

        /// <summary>
        /// 消息已读
        /// </summary>
        public short Readed { get; set; }


        /// <summary>
        /// 消息类型
        /// </summary>
        public short MsgType { get; set; }

        /// <summary>
        /// Every property starts at its default (null strings, 0 for ID, Readed and MsgType), so
        /// callers must set each field the request needs. Declaring the parameterless constructor
        /// keeps it available for object initializers and serializers even if other constructors
        /// are added.
        /// </summary>
        public LinkMsgRequestInfo()
        {
        }
    }
}
