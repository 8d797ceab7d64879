/*
 * Paints a translucent inner shadow along any mix of the panel's four edges, under its flowed
 * child controls. The four appearance properties check and store their values, and any real change
 * invalidates the panel so that OnPaintBackground redraws with them. OnPaintBackground paints the
 * normal background first. Then, for each edge flag set in ShadowAlign, it stacks ShadowWidth
 * translucent bands of shrinking thickness against that edge, so the overlapping alpha darkens
 * toward the border.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Lorvarix.LinkExchange.Controls
{
    public class MainFormTabPanel : FlowLayoutPanel
    {
        private int _ShadowAlpha;

        [Browsable(true)]
        [Category("自定义外观")]
        [DefaultValue(10)]
        [Description("内阴影透明度")]
        public int ShadowAlpha
        {
            get
            {
                return _ShadowAlpha;
            }
            set
            {
                // The range 0–255 matches the alpha component that Color.FromArgb accepts, so a
                // bad value is rejected here instead of throwing later in the middle of painting.
                if (value < 0) throw new ArgumentOutOfRangeException("_ShadowAlpha", string.Format("指定的值超出了范围。", value, "_ShadowWidth"));
                if (value > 255) throw new ArgumentOutOfRangeException("_ShadowAlpha", string.Format("指定的值超出了最大范围。", value, "_ShadowWidth"));
                // Setting the same value does nothing and queues no repaint. Invalidate(false)
                // repaints only this panel, not its child controls.
                if (_ShadowAlpha == value) return;
                _ShadowAlpha = value;
                this.Invalidate(false);
            }
        }

        private int _ShadowWidth;

        [Browsable(true)]
        [Category("自定义外观")]
        [DefaultValue(4)]
        [Description("内阴影宽度")]
        public int ShadowWidth
        {
            get
            {
                return _ShadowWidth;
            }
            set
            {
                // Zero is allowed and turns the shadow off, because OnPaintBackground returns
                // before drawing when the width is not positive. There is no upper bound.
                if (value < 0 ) throw new ArgumentOutOfRangeException("_ShadowWidth", string.Format("指定的值超出了范围。", value, "_ShadowWidth"));
                if (_ShadowWidth == value) return;
                _ShadowWidth = value;
                this.Invalidate(false);
            }
        }

        private Color _ShadowColor;

        [Browsable(true)]
        [Category("自定义外观")]
        [DefaultValue(typeof(Color), "Black")]
        [Description("内阴影颜色")]
        public Color ShadowColor
        {
            get
            {
                return _ShadowColor;
            }
            set
            {
                if (_ShadowColor != value)
                {
                    _ShadowColor = value;
                    this.Invalidate(false);
                }
            }
        }

        private ShadowAlign _ShadowAlign;

        [Browsable(true)]
        [Category("自定义外观")]
        [DefaultValue(ShadowAlign.None)]
        [Description("内阴影对齐方向")]
        public ShadowAlign ShadowAlign
        {
            get
            {
                return _ShadowAlign;
            }
            set
            {
                if (_ShadowAlign != value)
                {
                    _ShadowAlign = value;
                    this.Invalidate(false);
                }
            }
        }

        private IContainer components;

        public MainFormTabPanel()
        {
            // These start values match the DefaultValue attributes, so the designer treats
            // untouched properties as defaults.
            _ShadowAlpha = 10;
            _ShadowWidth = 4;
            _ShadowColor = Color.Black;
            InitializeComponent();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base background is painted first so that the shadow lands on top of it.
            base.OnPaintBackground(e);

            if (ShadowWidth <= 0)
            {
                return;
            }

            // There is one rectangle per pixel of shadow width. The entries stay empty and only
            // serve as templates that are copied into temprect.
            Rectangle[] shadowrects = new Rectangle[ShadowWidth];

            // Draws the bands for one edge. It is called once per edge with ShadowAlign masked by
            // that edge's flag, so an edge is drawn only when its flag is set, and corners where
            // two set edges meet get both edges' bands.
            System.Action<ShadowAlign> action = delegate (ShadowAlign x)
            {
                if (x == ShadowAlign.None) return;

                int width = this.ClientRectangle.Width;
                int height = this.ClientRectangle.Height;

                int shadowcount = shadowrects.Length;

                int left = this.ClientRectangle.Left;
                int top = this.ClientRectangle.Top;

                // One brush per edge carries the ShadowAlpha transparency and is disposed after
                // that edge's bands are filled.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(ShadowAlpha, ShadowColor)))
                {
                    for (int i = 0; i < shadowcount; i++)
                    {
                        // Rectangle is a struct, so this is a copy. Every field that the edge
                        // needs is set below.
                        Rectangle temprect = shadowrects[i];

                        if (x == ShadowAlign.Bottom || x == ShadowAlign.Top)
                        {
                            //底边的内长方形
                            temprect.Width = width;
                        }
                        if (x == ShadowAlign.Bottom)
                        {
                            //底边的内长方形
                            temprect.X = left;
                        }
                        if (x == ShadowAlign.Left || x == ShadowAlign.Right)
                        {
                            // Band i is shadowcount - i pixels thick and anchored to the edge.
                            // With width 4 the bands are 4, 3, 2 and 1 wide, so the outermost
                            // pixel is painted four times and the innermost once, which makes the
                            // shadow darkest at the border.
                            temprect.Width = shadowcount - i;
                        }
                        if (x == ShadowAlign.Left || x == ShadowAlign.Top)
                        {
                            temprect.X = left;
                        }
                        // A right band starts at width - shadowcount + i, so its far side stays at
                        // width. For width 100 and count 4, band 0 covers x 96–99 and band 3
                        // covers only x 99.
                        if (x == ShadowAlign.Right)
                        {
                            //右边的内长方形
                            temprect.X = width - shadowcount + i;
                        }
                        if (x == ShadowAlign.Left || x == ShadowAlign.Right)
                        {
                            //左边
                            temprect.Height = height;
                        }
                        // Bottom bands mirror the right ones vertically: for height 50 and count
                        // 4, band 0 covers y 46–49 and band 3 covers only y 49.
                        if (x == ShadowAlign.Bottom)
                        {
                            //阴影单宽
                            temprect.Height = shadowcount - i;
                            //底边
                            temprect.Y = height - shadowcount + i;
                        }
                        if (x == ShadowAlign.Top)
                        {
                            temprect.Height = shadowcount - i;
                        }
                        if (x == ShadowAlign.Top || x == ShadowAlign.Left || x == ShadowAlign.Right)
                        {
                            temprect.Y = top;
                        }
                        e.Graphics.FillRectangle(brush, temprect);
                    }
                }
            };
            //注意位的逻辑
            action(ShadowAlign & ShadowAlign.Top);
            action(ShadowAlign & ShadowAlign.Left);
            action(ShadowAlign & ShadowAlign.Right);
            action(ShadowAlign & ShadowAlign.Bottom);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is created in InitializeComponent and is released only on explicit
            // disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
