/*
 * Draws a check box glyph centred in a column header and toggles its own checked flag when a click
 * lands on that glyph. Paint records the cell origin and the glyph's position and size, and
 * OnMouseClick uses those values to hit-test the click. On a hit, the new state is passed to
 * subscribers of the header event and the cell is invalidated so the next Paint redraws the glyph.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Lorvarix.LinkExchange.Controls.DataGridView
{
    /// <summary>
    /// 实现CheckBox的总选择
    /// </summary>
    internal class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        #region 私有变量

        /// <summary>
        /// CheckBox的位置
        /// </summary>
        private Point m_point;

        /// <summary>
        /// CheckBox的大小
        /// </summary>
        private Size m_size;

        /// <summary>
        /// checkbox的状态
        /// </summary>
        private bool m_checked = false;

        /// <summary>
        /// 单元格的位置
        /// </summary>
        private Point m_p;

        /// <summary>
        /// Recomputed from m_checked on every Paint, so the flag, not this field, decides what is
        /// drawn.
        /// </summary>
        private CheckBoxState m_CheckBoxState = CheckBoxState.UncheckedNormal;

        #endregion

        #region 公共事件

        /// <summary>
        /// 表示选择状态发生变化的事件处理程序
        /// </summary>
        private Lorvarix.LinkExchange.Controls.DataGridView.CheckBoxClickedHandler m_checkBoxClicked;

        /// <summary>
        /// 表示当标题选择状态发生变化时触发的事件
        /// </summary>
        public event Lorvarix.LinkExchange.Controls.DataGridView.CheckBoxClickedHandler DataGridViewCheckBoxHeaderCellClicked
        {
            add
            {
                // Handlers are kept in a private delegate field so OnMouseClick can invoke them
                // directly with the new state.
                m_checkBoxClicked += value;
            }
            remove
            {
                m_checkBoxClicked -= value;
            }
        }

        /// <summary>
        /// 获取或设置一个值表示DataGridView控件中的所有项是否被选择
        /// </summary>
        public bool Checked
        {
            get { return m_checked; }
            // Only sets the flag; it raises no event, and the glyph changes when the header is
            // next painted.
            set { m_checked = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 创建具有默认属性的DataGridViewCheckBoxHeaderCell类
        /// </summary>
        public DataGridViewCheckBoxHeaderCell()
        {
            m_CheckBoxState = CheckBoxState.UncheckedNormal;
        }

        #endregion

        #region 公共方法

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // 首先调用基类这个方法重画表头以免表头移动时单元格错位
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, string.Empty, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);
            //计算出CheckBox位置
            Point p = new Point();

            // The glyph size for the unchecked state is used for drawing and for the click hit
            // test in both states.
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            // Integer centring, e.g. cell X=100, width 80, glyph 13 wide gives 100 + 40 - 6 = 134.
            p.X = cellBounds.Location.X + (cellBounds.Width / 2) - (size.Width / 2);
            p.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (size.Height / 2);
            // Kept so OnMouseClick can turn cell-relative mouse coordinates back into the
            // coordinates used for m_point.
            m_p = cellBounds.Location;
            m_point = p;
            m_size = size;
            if (m_checked)
            {
                m_CheckBoxState = CheckBoxState.CheckedNormal;
            }
            else
            {
                m_CheckBoxState = CheckBoxState.UncheckedNormal;
            }
            CheckBoxRenderer.DrawCheckBox(graphics, m_point, m_CheckBoxState);
        }

        /// <summary>
        /// 处理DataGridView控件的单元格上的鼠标单击操作
        /// </summary>
        /// <param name="e">DataGridView控件中相关联的DataGridViewCell接收到的与鼠标相关的事件数据</param>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // E.g. e.X=36 with cell origin X=100 gives 136, inside the glyph span 134 to 147,
            // since both edges count as hits.
            Point p = new Point(e.X + m_p.X, e.Y + m_p.Y);
            //如果点击不在复选框范围内，就直接交给基类处理
            if (p.X < m_point.X || p.Y < m_point.Y || p.X > m_point.X + m_size.Width || p.Y > m_point.Y + m_size.Height)
            {
                // Clicks on the rest of the header skip the toggle and get only the base handling.
                base.OnMouseClick(e);
                return;
            }
            // Toggled before notifying, so handlers receive the state after the click.
            m_checked = !m_checked;
            //当CheckBox选中事件不为空时
            if (m_checkBoxClicked != null)
            {
                // The header is invalidated only when at least one handler is attached.
                m_checkBoxClicked(m_checked);
                //更新标题栏
                base.DataGridView.InvalidateCell(this);
            }
            // Base click handling still runs after a toggle.
            base.OnMouseClick(e);
        }
        #endregion
    }
}
