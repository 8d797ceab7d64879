/*
 * Declares part of a designer-hidden user control implementing IMainFunction, plus two private
 * delegate types for passing either a status string or a link check response.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CSkin;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.LinkExchange.Lorvarix.LinkExchange.Common;
    using Lorvarix.LinkExchange;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.Utility;
    using System.Drawing.Drawing2D;
    using Lorvarix.Data.Model.LinkExchange;
    using Lorvarix.LinkExchange.Globals;

    /// <summary>
    /// 链接列表
    /// </summary>
    [ToolboxItem(false)]
    public partial class LnkList : UserControl,IMainFunction
    {
        /// <summary>
        /// Signature for a void method taking one status string.
        /// </summary>
        private delegate void ShowStatusInfoDelegate(string statusInfo);

        /// <summary>
        /// Signature for a void method taking one LinkSiteCheckResponseInfo.
        /// </summary>
        private delegate void ShowCheckResultDelegate(LinkSiteCheckResponseInfo responseInfo);
    }
}
