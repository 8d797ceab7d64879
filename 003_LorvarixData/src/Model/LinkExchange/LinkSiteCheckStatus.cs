/*
 * Link-check results and the party a result concerns. Both enums start at 0, with UNKNOWN and
 * None, so unset values read as not yet known.
 */
namespace Lorvarix.Data.Model.LinkExchange
{
    public enum LinkSiteCheckStatusEnum
    {
        UNKNOWN,
        //默认爬虫,PC端返回的结果
        NETWORKERROR,
        SUCCESS,
        NOLINK,
        LINKANCHORMISMATCH,

        //百度蜘蛛,PC端返回的结果
        NOLINK_BAIDUSPIDER,
        LINKANCHORMISMATCH_BAIDUSPIDER,

        //默认爬虫，移动端返回的结果
        LINKHIDDEN,
        LINKHIDDEN_BAIDUSPIDER,
        NOLINK_MYSITE,
        NOLINK_OTHERSITE
    }

    /// <summary>
    /// None 0, Me 1, Other 2.
    /// </summary>
    public enum LinkSiteCheckStatusSubjectEnum
    {
        None,
        Me,
        Other
    }
}
