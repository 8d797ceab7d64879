using System.Drawing;
using System.Windows.Forms;

namespace WinCommon.CommonControl.DataGridView
{
    public static class DataGridViewExtension
    {
        /// <summary>The cell of the named column in a row.</summary>
        public static DataGridViewCell GetCellByKeyFieldName(this System.Windows.Forms.DataGridView view, string columnName, int rowIndex)
        {
            return view[columnName, rowIndex];
        }

        /// <summary>Gives a link cell one colour in every state.</summary>
        public static void ChangeForeColor(this DataGridViewLinkCell cell, Color color)
        {
            cell.LinkColor = cell.VisitedLinkColor = cell.ActiveLinkColor = color;
        }
    }
}
