/*
 * Link-check function kinds and visit types, each numbered by position from 0.
 */
namespace Lorvarix.Data.Model.LinkChe
{
    public enum LinkCheFunType
    {
        BR,
        PR,
        SNAPSHOT,
        OUTLINK_ALL,
        OUTLINK,
        OUTLINK_IMG,
        OUTLINK_TEXT,
        SHOULU_BAIDU,
        SHOULU_DAY,

        //百度
        LINK_BAIDUSHOULUPOS,
        LINK_BAIDUSNAPSHOT,
        LINK_PR,
        LINK_BAIDUBR,
        LINK_BACKLINK,
        NOLINK_CRAWLERROR  //百度飘红错误
    }

    /// <summary>
    /// NORMAL is 0, so an unset visit type is NORMAL.
    /// </summary>
    public enum LinkCheVisitType
    {
        NORMAL,
        BAIDUSPIDER,
        GOOGLESPIDER
    }
}
