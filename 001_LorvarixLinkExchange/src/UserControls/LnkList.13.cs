/*
 * Defines one string constant per grid column key, nested inside the partial LnkList control, with
 * each value spelled exactly like its field name.
 */
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LnkList : UserControl, IMainFunction
	{
		/// <summary>
		/// Holds only const fields, so callers read a key as LnkList.LinkListColumnName.colStatus
		/// without creating an instance; const values are copied into calling code when it
		/// compiles, so changing one needs a rebuild of other assemblies that use it.
		/// </summary>
		public class LinkListColumnName
		{
			public const string colMySite = "colMySite";
			public const string colOtherSite = "colOtherSite";
			public const string colTimeOfApply = "colTimeOfApply";
			public const string colExchangeType = "colExchangeType";
			public const string colUserCredit = "colUserCredit";
			public const string colStatus = "colStatus";
			public const string colMemo = "colMemo";
			public const string colOperation = "colOperation";
			public const string colMyLink = "colMyLink";
			public const string colOtherLink = "colOtherLink";
			public const string colCountDownOfLinkUp = "colCountDownOfLinkUp";
			public const string colContactQQ = "colContactQQ";
			public const string colBackLinkKeyword = "colBackLinkKeyword";
			public const string colBaidu = "colBaidu";
			public const string colGoogle = "colGoogle";
			public const string col360 = "col360";
			public const string colLorvarixWordsNum = "colLorvarixWordsNum";
			public const string colLorvarixPriority = "colLorvarixPriority";
			public const string colGooglePR = "colGooglePR";
			public const string colExportLink = "colExportLink";
			public const string colBackLink = "colBackLink";
			public const string colTimeOfCheck = "colTimeOfCheck";
			/// <summary>
			/// Unlike the other keys, this one writes its second word in lowercase, and the value
			/// keeps that exact spelling.
			/// </summary>
			public const string colexchangeSuccessTime = "colexchangeSuccessTime";

		}
	}
}
