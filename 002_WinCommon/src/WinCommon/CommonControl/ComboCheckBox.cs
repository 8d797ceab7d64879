using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace WinCommon.CommonControl
{
    /// <summary>
    /// A change of one item's check.
    /// </summary>
    public class ItemCheckChangedEventArgs : EventArgs
    {
        public ItemCheckChangedEventArgs(int index, bool isChecked)
        {
            Index = index;
            Checked = isChecked;
        }

        public int Index { get; private set; }

        public bool Checked { get; private set; }
    }

    /// <summary>
    /// 多选下拉框: a drop-down list whose items carry a check box. Choosing an item in the list
    /// toggles its check (CheckOnClick) and raises ItemCheckChanged; the box shows the checked
    /// items joined by Separator. Checks set by code raise no event.
    /// </summary>
    public class ComboCheckBox : ComboBox
    {
        public delegate void ItemCheckChangedEventHandler(object sender, ItemCheckChangedEventArgs e);

        private readonly HashSet<object> checkedItems = new HashSet<object>();

        public ComboCheckBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            CheckOnClick = true;
            Separator = ',';
        }

        public event ItemCheckChangedEventHandler ItemCheckChanged;

        public bool CheckOnClick { get; set; }

        public char Separator { get; set; }

        /// <summary>Background of the item under the mouse in the list.</summary>
        public System.Drawing.Color HoverBackColor { get; set; } = SystemColors.Highlight;

        /// <summary>The checked items in list order (a new list each time).</summary>
        public List<object> CheckedItems
        {
            get { return Items.Cast<object>().Where(checkedItems.Contains).ToList(); }
        }

        /// <summary>The item the user toggled last.</summary>
        public object CurrentValue { get; private set; }

        public bool GetItemChecked(int index)
        {
            return checkedItems.Contains(Items[index]);
        }

        /// <summary>Sets one item's check without raising ItemCheckChanged (as ClearChecked).</summary>
        public void SetItemChecked(int index, bool isChecked)
        {
            if (index < 0 || index >= Items.Count)
            {
                return;
            }
            object item = Items[index];
            bool changed = isChecked ? checkedItems.Add(item) : checkedItems.Remove(item);
            if (changed)
            {
                Invalidate();
            }
        }

        /// <summary>Unchecks every item without raising ItemCheckChanged.</summary>
        public void ClearChecked()
        {
            checkedItems.Clear();
            Invalidate();
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (CheckOnClick && SelectedIndex >= 0)
            {
                // the user's toggle is the change a handler hears of
                bool isChecked = !GetItemChecked(SelectedIndex);
                SetItemChecked(SelectedIndex, isChecked);
                CurrentValue = Items[SelectedIndex];
                ItemCheckChanged?.Invoke(this, new ItemCheckChangedEventArgs(SelectedIndex, isChecked));
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                // the edit part: the checked items
                string text = string.Join(Separator.ToString(), CheckedItems.Select(GetItemText));
                TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                string text = string.Join(Separator.ToString(), CheckedItems.Select(GetItemText));
                TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            if ((e.State & DrawItemState.Selected) != 0)
            {
                using (var brush = new SolidBrush(HoverBackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }
            object item = Items[e.Index];
            Size glyph = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.UncheckedNormal);
            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - glyph.Height) / 2),
                checkedItems.Contains(item) ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
            var textBounds = new Rectangle(e.Bounds.X + glyph.Width + 4, e.Bounds.Y, e.Bounds.Width - glyph.Width - 4, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(item), Font, textBounds, e.ForeColor, TextFormatFlags.VerticalCenter);
        }
    }
}
