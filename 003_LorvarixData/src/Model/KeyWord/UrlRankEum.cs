/*
 * A three-state rank answer; NOT is 0, so an unset value reads as NOT.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.KeyWord
{
    public enum UrlRankEum
    {
        NOT,
        YES,
        MAYBE
    }
}
