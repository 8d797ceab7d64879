using System.Drawing;

namespace Lorvarix.LinkExchange.Controls.DataGridView
{
    /// <summary>
    /// DataGridView风格
    /// </summary>
    public class DataGridViewStyle
    {
        /// <summary>
        /// 焦点背景色
        /// </summary>
        public static Color SelectionColor { get { return Color.FromArgb(235, 240, 243); } }

        /// <summary>
        /// 单元格背景颜色
        /// </summary>
        public static Color CellBackColor { get { return Color.White; } }
    }
}
