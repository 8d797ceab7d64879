using System.Collections.Generic;
using System.Windows.Forms;

namespace WinCommon.CommonControl.DataGridView
{
    /// <summary>
    /// 表格辅助: whether a cell event of a virtual grid points at a real item of its list.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// True when the list holds the row and the grid has the column.
        /// </summary>
        public static bool IsLegalGridCellRange<T>(IList<T> list, System.Windows.Forms.DataGridView view, int columnIndex, int rowIndex)
        {
            return list != null && view != null
                && rowIndex >= 0 && rowIndex < list.Count
                && columnIndex >= 0 && columnIndex < view.Columns.Count;
        }

        public static bool IsLegalGridCellRange<T>(IList<T> list, System.Windows.Forms.DataGridView view, DataGridViewCellValueEventArgs e)
        {
            return IsLegalGridCellRange(list, view, e.ColumnIndex, e.RowIndex);
        }

        public static bool IsLegalGridCellRange<T>(IList<T> list, System.Windows.Forms.DataGridView view, DataGridViewCellFormattingEventArgs e)
        {
            return IsLegalGridCellRange(list, view, e.ColumnIndex, e.RowIndex);
        }
    }
}
