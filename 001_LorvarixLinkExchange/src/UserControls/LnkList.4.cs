#region

using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;

#endregion

// ReSharper disable once  CheckNamespace
namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {
    }
}
