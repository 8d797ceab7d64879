/*
 * Shows a drop-down list of check boxes under an owner control and reports the keys of all ticked
 * items after each tick change. InitialControl runs before the list is shown: it fills the list
 * from key/value pairs, showing the values and ticking those whose key is in CheckedItems, and
 * places the form at the owner's bottom-left corner on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Controls
{
    public class GetCheckedItemsEventArgs : EventArgs
    {
        public List<string> CheckedList { get; set; }
    }

    /// <summary>
    /// A list of check boxes dropped below the button that opens it; each change of the ticks is
    /// reported with the keys of the ticked items.
    /// </summary>
    public class CheckBoxListForm : Form
    {
        private readonly CheckedListBox listBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public event EventHandler<GetCheckedItemsEventArgs> GetCheckedItems;

        public CheckBoxListForm()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new Size(220, 260);
            Controls.Add(listBox);
            // ItemCheck fires before the tick changes, so the report is posted with BeginInvoke to
            // run afterwards, when CheckedIndices already holds the new state.
            listBox.ItemCheck += (s, e) => BeginInvoke(new MethodInvoker(Report));
        }

        /// <summary>The keys ticked when the list opens.</summary>
        public List<string> CheckedItems { get; set; }

        public void InitialControl(Control owner, List<KeyValuePair<string, string>> dataSource, object unused)
        {
            items = dataSource;
            listBox.Items.Clear();
            foreach (var item in items)
            {
                listBox.Items.Add(item.Value, CheckedItems != null && CheckedItems.Contains(item.Key));
            }
            Location = owner.PointToScreen(new Point(0, owner.Height));
        }

        private void Report()
        {
            // List index i matches items[i] because both were filled in the same order, e.g. ticks
            // at 0 and 2 report the keys of items[0] and items[2].
            GetCheckedItems?.Invoke(this, new GetCheckedItemsEventArgs
            {
                CheckedList = listBox.CheckedIndices.Cast<int>().Select(i => items[i].Key).ToList()
            });
        }
    }
}
