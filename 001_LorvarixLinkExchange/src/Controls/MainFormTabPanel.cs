/*
 * Paints a layered inner shadow along chosen edges of a flow-layout panel. The edges, colour,
 * width and alpha can each be set, and each setter repaints only when the value actually changes.
 * The width and alpha setters throw on out-of-range values. The shadow is drawn in
 * OnPaintBackground after the normal background. Each edge is built from as many translucent
 * strips as the width, stacked so that pixels nearest the edge receive the most layers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Controls
{
    public class MainFormTabPanel : FlowLayoutPanel
    {
        /// <summary>
        /// Alpha for every shadow strip, kept between 0 and 255 by the ShadowAlpha setter so
        /// Color.FromArgb accepts it.
        /// </summary>
        private int _shadowAlpha;

        /// <summary>
        /// Number of strips drawn per edge, each one pixel thinner than the last; the setter keeps
        /// it from going negative.
        /// </summary>
        private int _shadowWidth;

        private Color _shadowColor;

        private ShadowAlign _shadowAlign;

        private IContainer components;

        ///<summary>
        /// 获取或设置内阴影对齐方式。
        ///</summary>
        [Browsable(true), DefaultValue(ShadowAlign.None), Category("自定义外观"), Description("内阴影对齐方向")]
        public ShadowAlign ShadowAlign
        {
            get
            {
                return _shadowAlign;
            }
            set
            {
                // Comparing first means that assigning the current value causes no repaint.
                if (_shadowAlign != value)
                {
                    _shadowAlign = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置内阴影颜色。
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Color), "Black"), Category("自定义外观"), Description("内阴影颜色")]
        public Color ShadowColor
        {
            get
            {
                return _shadowColor;
            }
            set
            {
                if (_shadowColor != value)
                {
                    _shadowColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置内阴影宽度。
        /// </summary>
        [Browsable(true), DefaultValue(4), Category("自定义外观"), Description("内阴影宽度")]
        public int ShadowWidth
        {
            get
            {
                return _shadowWidth;
            }
            set
            {
                // Zero is allowed and turns the shadow off, because painting skips entirely when
                // the width is 0.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("ShadowWidth", "表示内阴影宽度不能小于 0：" + value + "。");
                }
                if (_shadowWidth != value)
                {
                    _shadowWidth = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置内阴影透明度。
        /// </summary>
        /// 
        /// <value>透明度。</value>
        [Browsable(true), DefaultValue(10), Category("自定义外观"), Description("内阴影透明度")]
        public int ShadowAlpha
        {
            get
            {
                return _shadowAlpha;
            }
            set
            {
                // The range 0 to 255 matches the alpha channel: 0 makes the strips fully
                // transparent and 255 makes them opaque.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("ShadowAlpha", "内阴影透明度不能小于 0：" + value + "。");
                }
                if (value > 255)
                {
                    throw new ArgumentOutOfRangeException("ShadowAlpha", "内阴影透明度不能大于 255：" + value + "。");
                }
                if (_shadowAlpha != value)
                {
                    _shadowAlpha = value;
                    Invalidate();
                }
            }
        }

        public MainFormTabPanel()
        {
            // These defaults equal the DefaultValue attributes, so the designer treats untouched
            // properties as default and does not serialize them.
            _shadowWidth = 4;
            _shadowAlpha = 10;
            _shadowColor = Color.Black;
            InitializeComponent();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // A width of 0 draws nothing and leaves the plain background.
            if (_shadowWidth > 0)
            {
                Graphics g = e.Graphics;
                
                int left = ClientRectangle.Left;
                int top = ClientRectangle.Top;
                int width = ClientRectangle.Width;
                int height = ClientRectangle.Height;
                // Each strip starts as a copy of a default Rectangle from this array, so any field
                // the switches below do not set stays 0.
                Rectangle[] shadowrects = new Rectangle[_shadowWidth];
                int shadowcount = shadowrects.Length;
                Rectangle temprect;

                // Draws one edge as shadowcount strips, all anchored on that edge, where strip i
                // is shadowcount - i pixels thick. With width 4, the outermost pixel row is
                // covered by 4 translucent fills and the innermost by 1, so the shadow darkens
                // toward the edge.
                Action<ShadowAlign> drawShadow = (x) =>
                {
                    // An edge that was not selected arrives here as None after masking, and
                    // nothing is drawn for it.
                    if (x == ShadowAlign.None)
                    {
                        return;
                    }
                    // One brush serves every strip of this edge and is disposed after the loop.
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(_shadowAlpha, _shadowColor)))
                    {
                        for (int i = 0; i < shadowcount; i++)
                        {
                            temprect = shadowrects[i];
                            // The first switch sets the length along the edge and the thickness.
                            // The second sets the position and, for Bottom and Right, supplies the
                            // size fields the first switch left unset.
                            switch (x)
                            {
                                case ShadowAlign.Top:
                                    {
                                        temprect.Width = width;
                                        temprect.Height = shadowcount - i;
                                    }
                                    break;

                                case ShadowAlign.Left:
                                    {
                                        temprect.Width = shadowcount - i;
                                        temprect.Height = height;
                                    }
                                    break;

                                case ShadowAlign.Right:
                                    {
                                        // Right strips start shadowcount - i pixels before the
                                        // client width, so each one ends at the right edge. With
                                        // width 4 and a 100-pixel client, strip 0 covers x 96 to
                                        // 99 and strip 3 covers only x 99.
                                        temprect.X = width - shadowcount + i;
                                        temprect.Width = shadowcount - i;
                                    }
                                    break;

                                case ShadowAlign.Bottom:
                                    {
                                        temprect.X = left;
                                        temprect.Width = width;
                                    }
                                    break;
                            }

                            switch (x)
                            {
                                case ShadowAlign.Left:
                                case ShadowAlign.Top:
                                    {
                                        temprect.X = left;
                                        temprect.Y = top;
                                    }
                                    break;

                                case ShadowAlign.Bottom:
                                    {
                                        temprect.X = left;
                                        temprect.Height = shadowcount - i;
                                        // Bottom strips likewise end at the bottom edge, since Y
                                        // plus Height equals the client height for every i.
                                        temprect.Y = height - shadowcount + i;
                                    }
                                    break;

                                case ShadowAlign.Right:
                                    {
                                        temprect.X = width - shadowcount + i;
                                        temprect.Y = top;
                                        temprect.Height = height;
                                    }
                                    break;
                            }

                            // Strips overlap, so their translucent fills build up wherever several
                            // cover the same pixel.
                            g.FillRectangle(b, temprect);
                        }
                    }
                };

                // Masking the setting with each edge draws every selected edge once, in the order
                // top, left, right, bottom. Where two selected edges meet, the corner receives
                // both sets of strips.
                drawShadow(ShadowAlign & ShadowAlign.Top);
                drawShadow(ShadowAlign & ShadowAlign.Left);
                drawShadow(ShadowAlign & ShadowAlign.Right);
                drawShadow(ShadowAlign & ShadowAlign.Bottom);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and released here only on an explicit
            // Dispose, not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
