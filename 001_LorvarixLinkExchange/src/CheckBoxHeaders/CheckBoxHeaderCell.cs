/*
 * A DataGridView column header cell that draws a check box glyph centred in the header in place of
 * header text, and flips a checked flag when a click lands on that glyph. Paint records the cell
 * origin and the glyph rectangle, and OnMouseClick hit-tests against them, so a click is judged by
 * the rectangle from the latest paint. Before the first paint that rectangle is empty at the
 * origin. Handlers added through AddCheckBoxClicked receive the new value on each toggle.
 * SetIsChecked changes the flag without notifying them, and the next paint shows it.
 */
using Lorvarix.LinkExchange.Controls.DataGridView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CSkin;

namespace CheckBoxHeaders
{
    internal class CheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Top-left corner of the drawn glyph in grid coordinates, written by Paint and read by
        /// OnMouseClick.
        /// </summary>
        private Point checkBoxLocation;

        private Size checkBoxSize;

        private bool isChecked;

        /// <summary>
        /// Grid-coordinate origin of this cell from the latest Paint, used to turn cell-relative
        /// click offsets into grid coordinates.
        /// </summary>
        private Point cellLocation;

        private CheckBoxState checkBoxState;

        /// <summary>
        /// Multicast delegate invoked with the checked value that results from a click toggle.
        /// </summary>
        private CheckBoxClickedHandler checkBoxClicked;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddCheckBoxClicked(CheckBoxClickedHandler handler)
        {
            // Lock-free add: build the combined delegate and publish it with CompareExchange only
            // if the field still holds the snapshot; if another thread replaced it meanwhile,
            // retry on the fresh value so neither change is lost.
            CheckBoxClickedHandler checkBoxClickedHandler = checkBoxClicked;
            CheckBoxClickedHandler checkBoxClickedHandler2;
            do
            {
                checkBoxClickedHandler2 = checkBoxClickedHandler;
                CheckBoxClickedHandler value = (CheckBoxClickedHandler)Delegate.Combine(checkBoxClickedHandler2, handler);
                checkBoxClickedHandler = System.Threading.Interlocked.CompareExchange<CheckBoxClickedHandler>(ref checkBoxClicked, value, checkBoxClickedHandler2);
            }
            while ((object)checkBoxClickedHandler != checkBoxClickedHandler2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveCheckBoxClicked(CheckBoxClickedHandler handler)
        {
            CheckBoxClickedHandler checkBoxClickedHandler = checkBoxClicked;
            CheckBoxClickedHandler checkBoxClickedHandler2;
            do
            {
                checkBoxClickedHandler2 = checkBoxClickedHandler;
                // Delegate.Remove drops the last occurrence of handler; if it is absent the list
                // is unchanged and the loop ends after one pass.
                CheckBoxClickedHandler value = (CheckBoxClickedHandler)Delegate.Remove(checkBoxClickedHandler2, handler);
                checkBoxClickedHandler = System.Threading.Interlocked.CompareExchange<CheckBoxClickedHandler>(ref checkBoxClicked, value, checkBoxClickedHandler2);
            }
            while ((object)checkBoxClickedHandler != checkBoxClickedHandler2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetIsChecked()
        {
            return isChecked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetIsChecked(bool value)
        {
            // Only stores the flag; it neither repaints nor raises checkBoxClicked.
            isChecked = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CheckBoxHeaderCell()
        {
            checkBoxState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Paint(Graphics graphics, Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, System.Windows.Forms.DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Passing empty value and formatted value lets the base draw background and borders
            // without header text under the glyph.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, string.Empty, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);

            System.Drawing.Point point = default(System.Drawing.Point);
            Size glyphSize = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            // Centring uses integer division, e.g. cell X=100, width 80, glyph width 13 gives
            // 100+40-6=134.
            point.X = cellBounds.Location.X + cellBounds.Width / 2 - glyphSize.Width / 2;
            point.Y = cellBounds.Location.Y + cellBounds.Height / 2 - glyphSize.Height / 2;
            cellLocation = cellBounds.Location;
            checkBoxLocation = point;
            checkBoxSize = glyphSize;

            // The state is recomputed from isChecked on every paint, so the constructor's initial
            // state matters only until the first paint.
            if (isChecked)
            {
                checkBoxState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
            }
            else
            {
                checkBoxState = CheckBoxState.UncheckedNormal;
            }

            CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, checkBoxState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // e.X and e.Y are relative to the cell; adding the stored origin puts the click in the
            // same coordinates as checkBoxLocation.
            System.Drawing.Point point = new System.Drawing.Point(e.X + cellLocation.X, e.Y + cellLocation.Y);

            // Bounds are inclusive, so a click on the glyph's right or bottom edge pixel also
            // counts.
            if (point.X >= checkBoxLocation.X && point.X <= checkBoxLocation.X + checkBoxSize.Width
                && point.Y >= checkBoxLocation.Y && point.Y <= checkBoxLocation.Y + checkBoxSize.Height)
            {
                isChecked = !isChecked;
                if (checkBoxClicked != null)
                {
                    // Handlers see the value after the toggle; the InvalidateCell that redraws the
                    // glyph runs only when at least one handler is registered.
                    checkBoxClicked(isChecked);
                    DataGridView.InvalidateCell(this);
                }
            }

            // Base click handling runs for every click, inside the glyph or not.
            base.OnMouseClick(e);
        }
    }
}
