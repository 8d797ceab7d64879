/*
 * Paint draws the header without its caption, centres a checkbox glyph in the cell and records the
 * glyph's rectangle relative to the cell. OnMouseClick tests the click point against that
 * rectangle, so a click only counts after the cell has been painted once. Setting Checked only
 * stores the value and repaints, so only a click on the box raises CheckStateChanged.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace WinCommon.CommonControl.DataGridView
{
    /// <summary>
    /// 全选表头: a column header that draws a checkbox in place of its caption; a click on the box
    /// toggles it and raises CheckStateChanged.
    /// </summary>
    public class DataGridViewCheckBoxHeaderCellEx : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Empty until the first Paint, so a click before then never hits.
        /// </summary>
        private Rectangle boxBounds;
        private bool isChecked;

        public event DataGridViewCheckBoxHeaderEventHander CheckStateChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (DataGridView != null)
                {
                    DataGridView.InvalidateCell(this);
                }
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // An empty value and formatted value are passed so that no caption is drawn under the
            // box.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, string.Empty, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            // Centring example: with a cell 100 pixels wide and a glyph 13 wide, X is the cell's X
            // plus (100 - 13) / 2 = 43.
            var location = new Point(cellBounds.X + (cellBounds.Width - size.Width) / 2, cellBounds.Y + (cellBounds.Height - size.Height) / 2);
            // kept relative to the cell, as the mouse arguments are
            boxBounds = new Rectangle(location.X - cellBounds.X, location.Y - cellBounds.Y, size.Width, size.Height);
            CheckBoxRenderer.DrawCheckBox(graphics, location, isChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (boxBounds.Contains(e.X, e.Y))
            {
                Checked = !isChecked;
                // The event carries the state after the toggle.
                CheckStateChanged?.Invoke(this, new DataGridViewCheckBoxHeaderEventArgs { CheckedState = isChecked });
            }
            // The base handler runs whether or not the box was hit.
            base.OnMouseClick(e);
        }
    }
}
