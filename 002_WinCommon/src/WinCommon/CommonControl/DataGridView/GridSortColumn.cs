using System.Windows.Forms;

namespace WinCommon.CommonControl.DataGridView
{
    /// <summary>
    /// 排序列: the column a grid is sorted by and the direction.
    /// </summary>
    public class GridSortColumn
    {
        public string ColumnName { get; set; } = "";

        public SortOrder SortOrder { get; set; }
    }
}
