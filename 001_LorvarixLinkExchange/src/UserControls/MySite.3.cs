using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data;
using Lorvarix.Utility;
#if CDays
using Lorvarix.Utility.CodeAuth;
#endif
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 自己的站点
    /// </summary>
    public partial class MySite : UserControl, IMainFunction
    {
    }
}
