using System.Windows.Forms;
using Lorvarix.Configuration;
using Lorvarix.Data;
using Lorvarix.Utility;
using CCWin;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkMonitorSeting : CCSkinMain
    {
    }
}
