using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤标签: with ArtTextStyle.Border the text gets an outline of BorderColor.
    /// </summary>
    public class SkinLabel : Label
    {
        public SkinLabel()
        {
            ArtTextStyle = ArtTextStyle.Border;
            BorderColor = Color.White;
            BorderSize = 1;
        }

        public ArtTextStyle ArtTextStyle { get; set; }

        public Color BorderColor { get; set; }

        public int BorderSize { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ArtTextStyle != ArtTextStyle.Border || string.IsNullOrEmpty(Text))
            {
                base.OnPaint(e);
                return;
            }
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            if (TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.BottomCenter)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            Rectangle rect = ClientRectangle;
            for (int dx = -BorderSize; dx <= BorderSize; dx++)
            {
                for (int dy = -BorderSize; dy <= BorderSize; dy++)
                {
                    if (dx != 0 || dy != 0)
                    {
                        Rectangle r = rect;
                        r.Offset(dx, dy);
                        TextRenderer.DrawText(e.Graphics, Text, Font, r, BorderColor, flags);
                    }
                }
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, rect, ForeColor, flags);
        }
    }
}
