using System.Windows.Forms;
using WinCommon.Controller;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Enumer;
using Lorvarix.Data.Entity;
using Lorvarix.Data.Controller;
using CCWin.SkinControl;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.Data.View;
using Lorvarix.Utility;

namespace Lorvarix.LinkExchange.UserControls
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class LnkHall : UserControl, IMainFunction
    {
    }
}
