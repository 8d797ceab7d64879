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

        /// <summary>
        /// For a mouse event; with allowHeader a header click (row -1) on a real column passes
        /// too.
        /// </summary>
        public static bool IsLegalGridCellRange<T>(IList<T> list, System.Windows.Forms.DataGridView view, DataGridViewCellMouseEventArgs e, bool allowHeader)
        {
            if (allowHeader && e.RowIndex == -1)
            {
                return list != null && view != null && e.ColumnIndex >= 0 && e.ColumnIndex < view.Columns.Count;
            }
            return IsLegalGridCellRange(list, view, e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// Flips the sort glyph of the clicked column (descending first) and clears the others;
        /// an ignored column only clears them. asc tells the new direction.
        /// </summary>
        public static void ChangeSortDirection(System.Windows.Forms.DataGridView view, DataGridViewCellMouseEventArgs e, bool ignore, ref bool asc)
        {
            DataGridViewColumn clicked = view.Columns[e.ColumnIndex];
            SortOrder current = clicked.HeaderCell.SortGlyphDirection;
            foreach (DataGridViewColumn column in view.Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            if (ignore)
            {
                asc = false;
                return;
            }
            asc = current == SortOrder.Descending;
            clicked.HeaderCell.SortGlyphDirection = asc ? SortOrder.Ascending : SortOrder.Descending;
        }
    }
}
