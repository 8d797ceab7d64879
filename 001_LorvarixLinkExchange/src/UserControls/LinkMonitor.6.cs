/*
 * Holds, inside the partial LinkMonitor user control, a nested partial class whose public string
 * constants name the site-list columns, so that code can refer to each column through one shared
 * constant rather than a repeated literal. Being partial at both levels, both classes can take
 * more members from other declarations of the same classes.
 */
using System.Security.Policy;
using System.Windows.Forms;
using Lorvarix.Data.Dao.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange;

using Lorvarix.LinkExchange.Controls;
using WinCommon;
using WinCommon.SiteHelper;


using Lorvarix.LinkExchange.Dialog;

using WinCommon.CommonControl.Dialog.PageDlg;
using WinControlEx.DataGridViewEx;
using WinCommon.CommonControl;
using other = WinCommon.others;
using comConst = WinCommon.Constants;
using TipStr = WinCommon.Constants.TipString;
using CodeStr = WinCommon.Constants.CodeString;

using ControlCommon = WinCommon.CommonControl.DataGridView;
using Lorvarix.LinkExchange.DataGridViewEx;
using Lorvarix.LinkExchange.Dialog.ExportDialog;
using Lorvarix.LinkExchange.Commmon;
using Lorvarix.Utility.Shoulu.TaskDelegate;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 反链监控
    /// </summary>
    public partial class LinkMonitor : UserControl, IMainFunction
    {
        public partial class SiteListColumnName
        {
            /// <summary>
            /// Each value repeats its own identifier. Because these are public const fields, their
            /// text is copied into calling code at compile time, so changing one requires
            /// rebuilding callers in other assemblies.
            /// </summary>
            public const string colID = "colID";
            public const string colBR = "colBR";
            public const string colMySite = "colMySite";
            public const string colOtherSite = "colOtherSite";
            public const string colMyKeyword = "colMyKeyword";
            public const string colOtherKeyword = "colOtherKeyword";
            public const string colExportLink = "colExportLink";
            public const string colStatus = "colStatus";
            public const string colGroupName = "colGroupName";
            public const string colOperation = "colOperation";
            public const string colUpdateTime = "colUpdateTime";
        }
    }
}
