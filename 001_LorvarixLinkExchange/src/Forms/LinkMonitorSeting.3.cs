/*
 * Loads all saved link monitoring groups through the data-access layer and keeps them on the form
 * for the window to offer.
 */
using System.Windows.Forms;
using CCWin;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.DAL.LinkExchange;
using WinCommon;
using WinCommon.Util;
using Lorvarix.Data.Model.KeyWord;
using Lorvarix.Data.BLL.KeyWord;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 外链情况设置窗体
    /// </summary>
    public partial class LinkMonitorSeting : CCSkinMain
    {
        /// <summary>
        /// Each call reads the store afresh and overwrites vRW8bERJc7, so groups saved elsewhere
        /// show up on the next call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetGroups()
        {
            // A new data-access object is made per call rather than kept in a field.
            LinkMonitorGroupDAL bll = new LinkMonitorGroupDAL();
            vRW8bERJc7 = bll.GetAllList();
        }
    }
}
