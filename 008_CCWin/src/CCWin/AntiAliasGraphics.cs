using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin
{
    /// <summary>
    /// Use this in a using block. It switches to HighQuality smoothing and puts back the earlier
    /// mode on Dispose.
    /// </summary>
    public class AntiAliasGraphics : IDisposable
    {
        private SmoothingMode _oldMode;
        private Graphics _graphics;
        public AntiAliasGraphics(Graphics graphics)
        {
            _graphics = graphics;
            _oldMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
        }
        public void Dispose()
        {
             _graphics.SmoothingMode=_oldMode;
        }
    }
}
