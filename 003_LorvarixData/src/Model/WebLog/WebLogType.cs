/*
 * Web log formats; UNKNOWN is last, at 5, so default(WebLogType) is Apache.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.WebLog
{
    public enum WebLogType
    {
        Apache,
        NGINX,
        Apache_NGINX,
        IISW3C,
        IIS,
        UNKNOWN
    }
}
