/*
 * Holds one message-center entry returned to an API caller, as plain settable properties with no
 * logic of its own.
 */
using System;

namespace Lorvarix.Data.Model.Api
{
    public class MsgCenterResponse
    {
        public int ID { get; set; }
        /// <summary>
        /// 收件人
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
        public string MsgLink { get; set; }
        public DateTime MsgTime { get; set; }
        /// <summary>
        /// Stored as a short, not a bool, so this class sets no range on its values.
        /// </summary>
        public short Readed { get; set; }
        public short MsgType { get; set; }
    }
}
