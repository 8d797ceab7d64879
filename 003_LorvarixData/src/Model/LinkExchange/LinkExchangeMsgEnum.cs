/*
 * Link-exchange message states, stored as short and running from WaitForAgree at 0 to AutoStopLink
 * at 7.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.LinkExchange
{
    public enum LinkExchangeMsgEnum : short
    {
        WaitForAgree,
        WaitForUplink,
        CompleteUplink,
        RefuseApplyLink,
        DownLink,
        StopLink,
        CancelApply,
        AutoStopLink
    }
}
