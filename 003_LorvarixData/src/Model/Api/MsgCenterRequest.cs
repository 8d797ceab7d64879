
namespace Lorvarix.Data.Model.Api
{
    /// <summary>
    /// Query input naming whose inbox to read; OnlyNew narrows it to unread messages.
    /// </summary>
    public class MsgCenterRequest
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }
        
        /// <summary>
        /// 只查看未读的消息
        /// </summary>
        public bool OnlyNew { get; set; }
    }
}
