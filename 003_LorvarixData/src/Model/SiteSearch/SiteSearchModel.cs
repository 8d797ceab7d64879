/*
 * Site search function kinds and the color used to show a result, both numbered by position from
 * 0.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.SiteSearch
{
    /// <summary>
    /// Has 36 members, from BAIDUSHOULU at 0 to SITE_DESCRIPTION at 35; because the values are
    /// implicit, adding a member mid-list renumbers the rest.
    /// </summary>
    public enum SiteSearchFunType
    {
        BAIDUSHOULU,
        BAIDUWEIZHI,
        GOOGLESHOULU,
        SO360SHOULU,
        SOGOUSHOULU,
        BINGSHOULU,
        SMSHOULU,
        BAIDUBR,
        PR,
        BAIDUSHOULU_DAY,
        BAIDUSHOULU_WEEK,
        BAIDUISSHOULU,  //是否收录此站点
        BAIDU_IMG,

        SITEIP,  //站点IP
        OUTLINK, //站点所有外链
        SITECREATETIME,  //建站时间

        BAIDUBACKLINK,  //百度反链
        BAIDUBACKLINK_DAY,
        BAIDUBACKLINK_WEEK,

        ICP,
        HTTPCODE,

        GOOGLEBACKLINK,
        SO360BACKLINK,
        SOGOUBACKLINK,
        BINGBACKLINK,

        LORVARIX_CISHU,
        LORVARIX_BACKLINK,

        WEBSITE_TITLE,

        SOGOU_RANK,

        BAIDUINDEX,

        SITESAFE_360,
        SITESAFE_QQ,
        SITESAFE_BAIDU,

        DOMAINEXPIRE,

        SITE_KEYWORD, //关键词优化
        SITE_DESCRIPTION //描述优化

    }

    /// <summary>
    /// DEFAULT is 0, so an unset color is DEFAULT.
    /// </summary>
    public enum SiteSearchResponseColor
    {
        DEFAULT,
        GREEN,
        RED
    }
}
