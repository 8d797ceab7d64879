/*
 * Site SEO function kinds, numbered by position from BR at 0 to AIZHANHOMELINK at 17.
 */
namespace Lorvarix.Data.Model.SiteSeo
{
    public enum SiteSeoFunType
    {
        BR,
        PR,
        SNAPSHOT,
        AIZAHNHOMEPAGEBACKLINK,
        OUTLINK,
        INLINK,
        SHOULU_MONTH,
        SHOULU_WEEK,
        SHOULU_DAY,
        SHOULU_BAIDU,
        SHOULU_GOOGLE,
        SHOULU_SO360,
        SHOULU_SOUGO,
        LINK_BAIDU,
        LINK_GOOGLE,
        LINK_SO360,
        LINK_SOUGO,
        AIZHANHOMELINK
    }
}
