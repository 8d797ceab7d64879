using CCWin;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class frmApplyForExchange : CCSkinMain
    {
    }
}
