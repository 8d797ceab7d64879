/*
 * SEO data kinds stored as short, with explicit codes 1 to 8; no member is 0, so the default
 * matches no name.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.LinkExchange
{
    public enum SeoDataType :short
    {
        BAIDU_SHOULU = 1,
        GOOGLE_SHOULU = 2,
        SO360_SHOULU = 3,
        AIZHANWORDSNUM = 4,
        BAIDURANK = 5,
        GOOGLEPR = 6,
        EXPORTLINKNUM = 7,
        BACKLINK = 8
    }
}
