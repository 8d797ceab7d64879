/*
 * VIP limit kinds, numbered by position from LONGTAILWORDNUM at 0 to KEYWORDREALURLRANK at 9.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.User
{
    public enum VipLimitType
    {
        LONGTAILWORDNUM,
        SITENUM,
        SITEMONITORNUM,
        SITEKEYWORDNUM,
        SHOULU,
        PAGENUM,
        DOMAINNUM,
        RELATEDNUM,
        ARTICLECHECK,
        KEYWORDREALURLRANK
    }
}
