using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// 皮肤提示: with OwnerDraw on, the tip is drawn with the skin's colours.
    /// </summary>
    public class SkinToolTip : ToolTip
    {
        public SkinToolTip()
        {
            Draw += OnDrawTip;
        }

        public SkinToolTip(IContainer container) : base(container)
        {
            Draw += OnDrawTip;
        }

        public Color TipBackColor { get; set; } = Color.FromArgb(255, 255, 231);

        private void OnDrawTip(object sender, DrawToolTipEventArgs e)
        {
            using (var brush = new SolidBrush(TipBackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            e.DrawBorder();
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, e.Bounds, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
    }
}
