using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤面板: draws the state image behind its children.
    /// </summary>
    public class SkinPanel : Panel
    {
        private ControlState controlState;

        public SkinPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        [DefaultValue(ControlState.Normal)]
        public ControlState ControlState
        {
            get { return controlState; }
            set
            {
                if (controlState != value)
                {
                    controlState = value;
                    Invalidate();
                }
            }
        }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        public int Radius { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ControlState = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ControlState = ControlState.Normal;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Image back = SkinRender.StateImage(ControlState, NormlBack, MouseBack, DownBack);
            if (back != null)
            {
                e.Graphics.DrawImage(back, ClientRectangle);
            }
        }
    }
}
