/*
 * Declares two private delegate types within the LnkList user control, for callbacks that carry
 * either a status text or a link site check response.
 */
#region
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
#endregion
namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 主要功能
    /// </summary>    
    public partial class LnkList : UserControl, IMainFunction
    {
        #region delegates

        /// <summary>
        /// Matches methods taking one status text string.
        /// </summary>
        private delegate void StatusInfoCallback(String statusInfo);

        /// <summary>
        /// Matches methods taking one LinkSiteCheckResponseInfo object.
        /// </summary>
        private delegate void CheckResultCallback(LinkSiteCheckResponseInfo responseInfo);

        #endregion delegates
    }
}
