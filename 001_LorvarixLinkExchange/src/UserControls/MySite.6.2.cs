/*
 * Declares string constants nested in the partial MySite control, so its code can refer to columns
 * and tabs by one fixed name instead of repeating literals.
 */
using Lorvarix.LinkExchange.Common;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class MySite : UserControl, IMainFunction
	{
		public class MySiteColumnName
		{
			#region Column Name
			public const string COLAUTH = "colAuth";
			/// <summary>
			/// The stored value differs from the constant's name, so any lookup matches on
			/// colSiteCategory, not on the identifier.
			/// </summary>
			public const string COLSITETYPE = "colSiteCategory";
			public const string COLSITENAME = "colSiteName";

			public const string COLBAIDU_SHOULU = "colBaidu";

			public const string COLGOOGLE_SHOULU = "colGoogle";

			public const string COLSO360_SHOULU = "col360";
			public const string COLAIZHANWORDSNUM = "colLorvarixWordsNum";
			public const string COLBAIDURANK = "colBaiduRank";
			/// <summary>
			/// This value is colPageRank, without the Google prefix the constant name carries.
			/// </summary>
			public const string COLGOOGLEPR = "colPageRank";
			public const string COLEXPORTLINKNUM = "colExportLink";
			public const string COLBACKLINK = "colBackLink";
			public const string COLLINKTYPE = "colLinkType";
			public const string COLUPDATETIME = "colUpdateTime";
			public const string COLUPDATE = "colUpdate";
			public const string COLOPERATION = "colOperation";
			#endregion
		}

		public class SiteTabName
		{
			/// <summary>
			/// These tab keys follow the same tab prefix convention as the col prefix on column
			/// keys.
			/// </summary>
			public const string Site = "tabSite";
			public const string SitePage = "tabSitePage";
		}
	}
}
