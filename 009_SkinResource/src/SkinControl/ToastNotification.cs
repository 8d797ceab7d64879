/*
 * A control that imitates transparency by painting, as its background, snapshots of the sibling
 * controls it overlaps, so that content drawn over it appears to float above them. Setting
 * IsTransparent turns this on and also makes BackColor transparent. The visible content itself
 * comes from whoever handles its Paint event.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace SkinResource.SkinControl
{
    [ToolboxItem(false)]
    public class ToastNotification : Control
    {
        private System.ComponentModel.IContainer components;
        
        public ToastNotification()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint |
                   ControlStyles.SupportsTransparentBackColor |
                   ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        #region 属性

        /// <summary>
        /// While false, only the base control paints the background.
        /// </summary>
        private bool m_isTransparent;
        [Description("Gets or sets the 'real' transparency of the control.")]
        public bool IsTransparent
        {
            get { return m_isTransparent; }
            set
            {
                m_isTransparent = value;
                // Setting false keeps the current BackColor, including Transparent left over from
                // an earlier true.
                if (value == true)
                    this.BackColor = Color.Transparent;
                Invalidate(false);
            }
        }

        #endregion

        #region 事件

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
                        
            if (m_isTransparent && Parent != null)
            {
                Parent.Controls.GetChildIndex(this);                
                // Each visible sibling that overlaps this control, other than other
                // ToastNotification instances, is rendered to a bitmap and drawn here. Siblings
                // are drawn in collection order, so later ones cover earlier ones.
                foreach (Control ctl in Parent.Controls)
                {
                    if(!(ctl is ToastNotification))
                    {
                        if (ctl.Bounds.IntersectsWith(Bounds) && ctl.Visible)
                        {
                            Bitmap bmp = new Bitmap(ctl.Width, ctl.Height);
                            ctl.DrawToBitmap(bmp, ctl.ClientRectangle);

                            // The first translation moves the origin to the sibling's position in
                            // this control's coordinates, and the second undoes it. For example, a
                            // sibling at Left 10 under a toast at Left 50 is drawn at x = -40.
                            pevent.Graphics.TranslateTransform(ctl.Left - Left, ctl.Top - Top);
                            pevent.Graphics.DrawImage(bmp, Point.Empty);
                            pevent.Graphics.TranslateTransform(Left - ctl.Left, Top - ctl.Top);
                            
                            bmp.Dispose();
                        }
                    }
                }
            }
        }
        #endregion

        #region 释放

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
