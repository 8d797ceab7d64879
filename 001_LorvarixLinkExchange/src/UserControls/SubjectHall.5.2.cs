/*
 * Part of the subject hall control that reacts to login state: on logout it empties both data
 * grids and resets two record-count labels to zero.
 */
using WinCommon;
using CCWin;
using System.ComponentModel;
using Lorvarix.Data.Model;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.Service;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 换链主题馆
    /// </summary>
    [ToolboxItem(false)]
    public partial class SubjectHall : UserControl, IMainFunction
    {
        #region 相关函数
        /// <summary>
        /// A completed login changes nothing in the grids or labels here.
        /// </summary>
        public void HasLogin()
        {
        }
        public void LoginExit()
        {
            dataGridViewToutiao.Rows.Clear();
            dataGridViewSubject.Rows.Clear();

            // The text is set with the same "总记录数:" prefix, so after logout the labels show a
            // total of zero instead of the counts from before.
            labToutiaoTotal.Text = "总记录数:0";
            labppToutiaoTotal.Text = "总记录数:0";
        }
        #endregion
    }
}
