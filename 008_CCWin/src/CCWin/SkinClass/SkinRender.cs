using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin.SkinClass
{
    /// <summary>
    /// Drawing shared by the skin controls: rounded outlines and state images.
    /// </summary>
    public static class SkinRender
    {
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style)
        {
            var path = new GraphicsPath();
            int d = radius * 2;
            if (style == RoundStyle.None || radius <= 0 || rect.Width <= d || rect.Height <= d)
            {
                path.AddRectangle(rect);
                return path;
            }
            bool tl = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Top;
            bool tr = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Top;
            bool br = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Bottom;
            bool bl = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Bottom;
            if (tl) path.AddArc(rect.X, rect.Y, d, d, 180, 90); else path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
            if (tr) path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90); else path.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);
            if (br) path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90); else path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
            if (bl) path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90); else path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// The image for a state: the pressed or hover image when there is one, else the normal
        /// image.
        /// </summary>
        public static Image StateImage(ControlState state, Image normal, Image mouse, Image down)
        {
            switch (state)
            {
                case ControlState.Pressed:
                    return down ?? mouse ?? normal;
                case ControlState.Hover:
                case ControlState.Focused:
                    return mouse ?? normal;
                default:
                    return normal;
            }
        }
    }
}
