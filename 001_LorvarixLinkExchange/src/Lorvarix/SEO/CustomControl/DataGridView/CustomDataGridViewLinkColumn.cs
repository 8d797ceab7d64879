using System.Windows.Forms;

namespace Lorvarix.SEO.CustomControl.DataGridView
{
    /// <summary>
    /// 链接列: the link column of the program's grids; its look is set by the designers.
    /// </summary>
    public class CustomDataGridViewLinkColumn : DataGridViewLinkColumn
    {
    }
}
