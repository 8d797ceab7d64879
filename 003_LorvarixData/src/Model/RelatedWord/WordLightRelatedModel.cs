/*
 * A related-word search engine and the result sections under it, each numbered by position;
 * BaiduSE is the only engine, at 0.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.RelatedWord
{
    public enum RelatedWordSearchItem
    {
        BaiduSE
    }

    public enum RelatedWordSearchSubItem
    {
        Related_TuiJian,
        Related_SouSuo,
        Related_Right,
        Related_RW,
        Related_CH,
        Related_WZ,
        Related_QY,
        Related_SY
    }
}
