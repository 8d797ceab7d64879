/*
 * Turns a link check status into the text shown to the user, prefixed by whose site it concerns.
 */
using Lorvarix.Data.Model.LinkExchange;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>
    /// 友链检查状态名称.
    /// </summary>
    public static class LinkSiteCheckStatus
    {
        /// <summary>The text for a check result; subject says whose site it is about.</summary>
        public static string GetStatusName(LinkSiteCheckStatusEnum status, LinkSiteCheckStatusSubjectEnum subject)
        {
            // Any subject other than Me or Other gives no prefix.
            string whose = subject == LinkSiteCheckStatusSubjectEnum.Me ? "我方" : subject == LinkSiteCheckStatusSubjectEnum.Other ? "对方" : "";
            switch (status)
            {
                case LinkSiteCheckStatusEnum.SUCCESS:
                    return whose + "链接正常";
                case LinkSiteCheckStatusEnum.NETWORKERROR:
                    return whose + "网站无法访问";
                case LinkSiteCheckStatusEnum.NOLINK:
                // The spider and side variants share the plain status text, so the text can't tell
                // them apart. Example: NOLINK_BAIDUSPIDER with subject Other gives "对方链接未找到".
                case LinkSiteCheckStatusEnum.NOLINK_BAIDUSPIDER:
                case LinkSiteCheckStatusEnum.NOLINK_MYSITE:
                case LinkSiteCheckStatusEnum.NOLINK_OTHERSITE:
                    return whose + "链接未找到";
                case LinkSiteCheckStatusEnum.LINKANCHORMISMATCH:
                case LinkSiteCheckStatusEnum.LINKANCHORMISMATCH_BAIDUSPIDER:
                    return whose + "链接关键词不符";
                case LinkSiteCheckStatusEnum.LINKHIDDEN:
                case LinkSiteCheckStatusEnum.LINKHIDDEN_BAIDUSPIDER:
                    return whose + "链接被隐藏";
                // Statuses not listed get "未检查" with no prefix.
                default:
                    return "未检查";
            }
        }
    }
}
