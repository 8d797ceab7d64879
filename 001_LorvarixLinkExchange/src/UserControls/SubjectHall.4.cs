/*
 * Declares the partner-site list panel as a UserControl implementing IMainFunction, and adds two
 * static domain-suffix lists to the designer-built layout.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Data;
using WinCommon;
using WinCommon.Util;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.Utility.Common;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 交换大厅
    /// </summary>
    [ToolboxItem(false)]
    public partial class SubjectHall : UserControl, IMainFunction
    {
        /// <summary>
        /// Nine suffixes, each with its leading dot, shared by every SubjectHall instance because
        /// the field is static.
        /// </summary>
        private static string[] DomainPreSingle = new string[] { ".com", ".cn", ".net", ".org", ".pro", ".la", ".in", ".pa", ".name" };

        /// <summary>
        /// A separate five-suffix list; it matches DomainPreSingle except for .wang, which appears
        /// only here.
        /// </summary>
        private static string[] ShouluPreSingle = new string[] { ".com", ".cn", ".wang", ".net", ".org" };
    }
}
