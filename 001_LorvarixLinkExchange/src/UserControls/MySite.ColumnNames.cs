/*
 * Holds string constants that name the MySite control's grid columns and tabs, so other code can
 * refer to a column or tab through one shared value instead of repeating literals.
 */
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.UserControls {
    public partial class MySite : UserControl, IMainFunction {
        /// <summary>
        /// Some values do not follow their constant's name, such as COLSITETYPE holding
        /// colSiteCategory and COLGOOGLEPR holding colPageRank, so callers should use the constant
        /// rather than build the string.
        /// </summary>
        public class MySiteColumnName {
            public const string COLAUTH = "colAuth"; //授权状态
            public const string COLSITETYPE = "colSiteCategory"; //捆绑网站类型
            public const string COLSITENAME = "colSiteName"; //网站名称
            public const string COLBAIDU_SHOULU = "colBaidu"; //百度收录
            public const string COLGOOGLE_SHOULU = "colGoogle"; //谷歌收录
            public const string COLSO360_SHOULU = "col360"; //360收录
            public const string COLAIZHANWORDSNUM = "colLorvarixWordsNum"; //关键词数
            public const string COLBAIDURANK = "colBaiduRank"; //百度权重
            public const string COLGOOGLEPR = "colPageRank"; //google pr
            public const string COLEXPORTLINKNUM = "colExportLink"; //外链数
            public const string COLBACKLINK = "colBackLink"; //反链代码
            public const string COLLINKTYPE = "colLinkType"; //链接类型
            public const string COLUPDATETIME = "colUpdateTime"; //更新周期
            public const string COLUPDATE = "colUpdate"; //立即更新
            public const string COLOPERATION = "colOperation"; //操作
        }

        /// <summary>
        /// Tab name keys kept apart from the column keys.
        /// </summary>
        public class SiteTabName {
            //网站分类
            public const string Site = "tabSite";
            public const string SitePage = "tabSitePage";
        }
    }
}
