using System.Drawing;
using System.Windows.Forms;

namespace WinCommon.CommonControl.DataGridView
{
    /// <summary>
    /// 扩展表格: while Loading is set it shows "正在加载..." over the rows. Loading may be set from
    /// any thread.
    /// </summary>
    public class DataGridViewEx : System.Windows.Forms.DataGridView
    {
        private volatile bool loading;

        public DataGridViewEx()
        {
            DoubleBuffered = true;
            // the lists set RowCount to their item count, so there is no blank row for new entries
            AllowUserToAddRows = false;
            // the lists' row menus act on the selected rows
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>Whether the check-box columns are shown.</summary>
        public bool DisplayCheckBoxCell
        {
            get
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    if (column is DataGridViewCheckBoxColumn && !column.Visible)
                    {
                        return false;
                    }
                }
                return true;
            }
            set
            {
                foreach (DataGridViewColumn column in Columns)
                {
                    if (column is DataGridViewCheckBoxColumn)
                    {
                        column.Visible = value;
                    }
                }
            }
        }

        public bool Loading
        {
            get { return loading; }
            set
            {
                loading = value;
                if (!IsHandleCreated)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(Invalidate));
                }
                else
                {
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (loading)
            {
                TextRenderer.DrawText(e.Graphics, "正在加载...", Font, ClientRectangle, Color.Gray,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
