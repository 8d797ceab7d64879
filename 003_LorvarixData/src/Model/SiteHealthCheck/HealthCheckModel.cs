/*
 * Article originality, health-check functions and site safety levels, all with implicit values
 * from 0. The function list keeps each group together, so inserting or moving a member changes the
 * numbers of every member after it.
 */
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.SiteHealthCheck
{
    /// <summary>
    /// UNKNOWN is 0, so an unchecked article reads as UNKNOWN.
    /// </summary>
    public enum ArticleOriginalEnum
    {
        UNKNOWN,
        ORIGINAL,
        UNORIGINAL
    }

    /// <summary>
    /// Each plain name (SITESAFE, VISIT, SITESTRUCT, SEO) comes before the members that share its
    /// prefix, so those names sit at 0, 6, 12 and 32, and SEO_TITLERANK ends the list at 50.
    /// </summary>
    public enum HealthCheckFunType
    {
        SITESAFE,
        SITESAFE_WEBSCAN360,
        SITESAFE_BAIDUSITESAFE,
        SITESAFE_QQGUANJIA,
        SITESAFE_DOMAIN_EXPIRES,
        SITESAFE_DOMAIN_RESOLVE,

        VISIT,
        VISIT_HTTPSTATUS,
        VISIT_ENABLEGZIP,
        VISIT_REDUCEREQUESTTIMES,
        VISIT_ENABLECACHED,
        VISIT_RESPONSETIMES,

        SITESTRUCT,
        SITESTRUCT_IFRAME,
        SITESTRUCT_ROBOTS,
        SITESTRUCT_IMGALT,
        SITESTRUCT_H1,
        SITESTRUCT_CSSJS,
        SITESTRUCT_DOMAINRESOLVE,
        SITESTRUCT_TITLE,
        SITESTRUCT_KEYWORD,
        SITESTRUCT_DESCRIPTION,
        SITESTRUCT_KEYWORDENSITY,
        SITESTRUCT_KEYWORDSEO_THEME,
        SITESTRUCT_OUTLINKCHECK_PAGE,
        SITESTRUCT_HIDDENTEXT,
        SITESTRUCT_HIDDENLINK,
        SITESTRUCT_REPEATLINK,
        SITESTRUCT_HTMLCOMPLEXITY,
        SITESTRUCT_INNERPAGEINNERLINK,
        SITESTRUCT_INNERPAGEOUTLINK,
        SITESTRUCT_PAGESIMILARITY,

        SEO,

        SEO_SITEPOS,
        SEO_SNAPSHOT,
        SEO_ISSHOULU,
        SEO_SHOULU_BAIDU,
        SEO_SHOULU_GOOGLE,
        SEO_SHOULU_SO360,
        SEO_SHOULU_SOGOU,
        SEO_SHOULU_BING,
        SEO_SHOULU_SM,
        SEO_LINK_BAIDU,
        SEO_LINK_GOOGLE,
        SEO_LINK_SO360,
        SEO_LINK_SOGOU,
        SEO_LINK_BING,
        SEO_ORIGINALRATE,
        SEO_BAIDUCHUTU, //百度触屏版
        SEO_LINKCHE,
        SEO_TITLERANK
    }

    /// <summary>
    /// UNKNOWN is 3, after the three known levels, so default(SiteSafeLevel) is HEALTH rather than
    /// UNKNOWN.
    /// </summary>
    public enum SiteSafeLevel
    {
        /// <summary>
        ///     安全
        /// </summary>
        HEALTH,

        /// <summary>
        ///     可疑
        /// </summary>
        PROBLEM,

        /// <summary>
        ///     险恶
        /// </summary>
        DANGER,

        UNKNOWN
    }
}
