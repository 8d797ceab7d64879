/*
 * Keyword SEO functions and request kinds. Names shared by both enums carry different numbers, for
 * example ZHISHU is 1 and 0, so casting between them by value mismatches.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.ToolBox
{
    public enum KeyWordSeoFunType
    {
        LONGTAILWORDS,
        ZHISHU,
        SHOULU,
        BIDDINGNUM,
        HOMEPAGESITENUM,
        RANK10ANAL,
        HOMELINKSTAT,
        RELATEDSITENUM,
        OPTIMIZATIONLEVEL,
        APPRAISAL
    }

    public enum KeyWordSeoRequestFunType
    {
        ZHISHU,
        BAIDU,
        HOMELINKSTAT,
        RELATEDSITENUM
    }
}
