using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using WinCommon.ApplicationManage;
using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, Common.IMainFunction
    {
    }
}
