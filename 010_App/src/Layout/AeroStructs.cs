using System.Drawing;

namespace Layout
{
    /// <summary>
    /// Each method edits a copy of fullRect, because Rectangle is a value struct, so the stored
    /// bounds never change. Strips are 6 pixels thick and corners 12 pixels square.
    /// </summary>
    internal struct LayoutRect
    {
        private Rectangle fullRect;

        public LayoutRect(Rectangle input)
        {
            fullRect = input;
        }

        public Rectangle GetBounds()
        {
            return fullRect;
        }

        public Rectangle TopStrip()
        {
            var top = GetBounds();

            // This strip sits on the bottom edge despite the method name. With Y 0 and Height 100,
            // Y becomes 95.
            top.Y = top.Bottom - 6 + 1;
            top.Height = 6;

            return top;
        }

        public Rectangle RightCorner()
        {
            var topRight = GetBounds();

            topRight.Y = topRight.Bottom - 12 + 1;
            topRight.Height = 12;
            topRight.X = topRight.Width - 12 + 1;
            topRight.Width = 12;

            return topRight;
        }

        public Rectangle ThinHeight()
        {
            var topRight = GetBounds();
            topRight.Height = 6;

            return topRight;
        }

        public Rectangle SquareCorner()
        {
            var bottomLeft = GetBounds();

            bottomLeft.Height = 12;
            bottomLeft.X = bottomLeft.Width - 12 + 1;
            bottomLeft.Width = 12;

            return bottomLeft;
        }

        public Rectangle ThinWidth()
        {
            var left = GetBounds();
            left.Width = 6;

            return left;
        }

        public Rectangle BottomCorner()
        {
            var bottomRight = GetBounds();

            bottomRight.Width = 12;
            bottomRight.Y = bottomRight.Height - 12 + 1;
            bottomRight.Height = 12;

            return bottomRight;
        }

        public Rectangle RightStrip()
        {
            var right = GetBounds();
            // With X 0 and Width 200, the strip starts at X 195 and is 6 pixels wide.
            right.X = right.Right - 6 + 1;
            right.Width = 6;

            return right;
        }

        public Rectangle FixedSizeCorner()
        {
            var topLeft = GetBounds();
            topLeft.Width = 12;
            topLeft.Height = 12;

            return topLeft;
        }
    }
}

namespace Transport
{
    internal interface IStreamChannel : System.IDisposable
    {
        void Close();
        void SetSize(long hwnd, long direction);
        void BeginResizeWindow(long hwnd, long direction);
        void SetReadTimeout(System.TimeSpan delay);
        void SetWriteTimeout(System.TimeSpan delay);
    }
}
