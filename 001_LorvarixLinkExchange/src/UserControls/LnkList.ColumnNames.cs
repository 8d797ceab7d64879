/*
 * Declares, inside the partial LnkList user control, a nested class of string constants whose
 * values each repeat their own identifier, giving one shared spelling for column keys.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;

using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility;
using WinControlEx;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        /// Holds only public const fields and no instance state; constant values are built into
        /// each place that reads them, so changing one means rebuilding the code that uses it.
        /// </summary>
        public class LinkListColumnName
        {
            /// <summary>
            /// Each value equals its field name, so renaming a field without its string makes the
            /// two disagree.
            /// </summary>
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
            /// Unlike its neighbours, this key starts its second word in lowercase, and the string
            /// keeps that spelling, so text comparisons must match it exactly.
            /// </summary>
            public const string colexchangeSuccessTime = "colexchangeSuccessTime";
        }
    }
}
