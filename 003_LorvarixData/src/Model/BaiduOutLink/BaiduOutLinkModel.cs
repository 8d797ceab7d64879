/*
 * Six enums name states and modes for Baidu outbound-link work. None of them sets explicit values,
 * so each member's number is its position, starting at 0.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.BaiduOutLink
{
    /// <summary>
    /// UNKNOWNERROR is 0, so an unset login status reads as UNKNOWNERROR, not OK.
    /// </summary>
    public enum BaiduLoginStatus
    {
        UNKNOWNERROR,
        BAIDUIDERROR,
        TOKENERROR,
        OK,
        VERIFYCODE,
        VERIFYCODEERROR,
        VERIFYCODEGETFAIL,
        USER_PWDERROR
    }

    public enum BaiduOutLinkRejectType
    {
        DOMAIN,
        HOST,
        PATH,
        PAGE
    }

    public enum BaiduOutLinkRelatedRequestType
    {
        BAIDUSHOULU,
        BAIDUSNAPSHOT,
        BAIDUBR
    }

    public enum BaiduOutLinkRequestType
    {
        OUTLINK,
        REJECTOUTLINK
    }

    public enum BaiduOutLinkTypeUpdateMode
    {
        MAINDOMIAN,
        DOMIAN,
        PAGE
    }

    public enum BaiduOutLink_OutUrlRequestType
    {
        HttpStatusCode,
        BaiduRejectOutLink,
        LinkFarm
    }
}
