/*
 * A WinForms control that paints a bitmap stretched over its client area, with optional text and
 * small status badges on top. The bitmap is brightened while the pointer hovers and darkened while
 * the left button is held down. Setting Image or ImageIconName loads the bitmap from the
 * ResourceManager taken from Icon, using the lowercased name as the key, and Image also builds a
 * cursor from a scaled copy for use while dragging. Mouse enter and leave start one shared timer
 * that moves Opacity toward 100 or 0, and Draw turns Opacity and Clicked into the offset row of a
 * color matrix. With AllowDrag set, moving the pressed mouse far enough drags the control itself,
 * and a drop outside the parent raises DragCancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;
using System.Drawing.Drawing2D;

namespace SkinResource.SkinControl
{
    /// <summary>
    /// Chooses one of two fixed pixel sizes that the Size setter applies: Normal gives 150x120 and
    /// Tiny gives 75x60.
    /// </summary>
    public enum ButtonSizeEnum
    {
        Normal,
        Tiny,
    }

    [ToolboxItem(false)]
    public class ImageButton:Control
    {
        #region 图标定义
                                        
        /// <summary>
        /// Setting None leaves the current bitmap and drag cursor in place, so it only triggers a
        /// repaint.
        /// </summary>
        private ImageEnum _Image = ImageEnum.None;
        [
            Browsable(true),
            DefaultValue(ImageEnum.None)
        ]
        /// <summary>
        /// 图标
        /// </summary>
        public ImageEnum Image
        {
            get { return _Image; }
            set
            {
                _Image = value;
                if (_Image != ImageEnum.None)
                {
                    if (ButtonImage != null) { ButtonImage.Dispose(); }
                    // The resource key is the enum member name in lowercase, so a member named Foo
                    // loads the key "foo". A null result leaves ButtonImage null, and Draw then
                    // paints nothing.
                    ButtonImage = (Bitmap)ResourceManager.GetObject(_Image.ToString().ToLower());
                    if (DragingCursor != null) { DragingCursor.Dispose(); }
                    // The drag cursor is built from a 75x60 bitmap, the Tiny button size, whatever
                    // ButtonSize is set to.
                    Bitmap bmp = new Bitmap(75, 60);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        // VisibleClipBounds of a Graphics on a new bitmap covers the whole 75x60
                        // surface, so the source image is stretched to fill it.
                        Rectangle zoomRect = Rectangle.Truncate(g.VisibleClipBounds);
                        GraphicsUnit unit = GraphicsUnit.Pixel;
                        g.DrawImage(ButtonImage, zoomRect, 0, 0, ButtonImage.Width, ButtonImage.Height, unit);
                    }
                    // The cursor is made from an icon handle created from the scaled bitmap, and
                    // it replaces the cursor disposed above.
                    DragingCursor = new Cursor(bmp.GetHicon());
                    bmp.Dispose();
                }
                Invalidate(false);                
            }
        }

        private string _ImageName;
        [
            Browsable(true)
        ]
        /// <summary>
        /// 图标名称
        /// </summary>
        public string ImageIconName
        {
            get { return _ImageName; }
            set
            {
                _ImageName = value;
                // A null or empty name is stored but changes nothing else and skips the repaint.
                // Unlike Image, this path does not rebuild the drag cursor, so a drag keeps the
                // cursor from the last Image assignment, if there was one.
                if (_ImageName != null && _ImageName.Length > 0)
                {
                    if (ButtonImage != null) { ButtonImage.Dispose(); }
                    ButtonImage = (Bitmap)ResourceManager.GetObject(_ImageName.ToLower());
                    Invalidate(false);
                }
            }
        }

        /// <summary>
        /// Drawn as a badge in the top-right corner. When both this and IsFavor are true, only the
        /// running badge is drawn.
        /// </summary>
        private bool _IsRunning=false;
        [
            Browsable(true),
            DefaultValue(false)
        ]
        /// <summary>
        /// 软件正运行
        /// </summary>
        public bool IsRunning
        {
            get { return _IsRunning; }
            set { _IsRunning = value;Invalidate(false); }
        }

        private bool _IsFavor = false;
        [
            Browsable(true),
            DefaultValue(false)
        ]
        /// <summary>
        /// 是否星标
        /// </summary>
        public bool IsFavor
        {
            get { return _IsFavor; }
            set { _IsFavor = value; Invalidate(false); }
        }

        /// <summary>
        /// Checked in OnMouseMove. While it is false, moving with the left button held never starts
        /// a drag.
        /// </summary>
        [
            Browsable(true),
            DefaultValue(false)
        ]
        /// <summary>
        /// 是否需要拖拽到桌面
        /// </summary>
        public bool AllowDrag { get; set; }


        /// <summary>
        /// Drawn as a badge at the top-left, independently of the running or favor badge.
        /// </summary>
        private bool _IsNew = false;
        [
            Browsable(true),
            DefaultValue(false)
        ]
        /// <summary>
        /// 是否是新安装的
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; Invalidate(false); }
        }

        private ButtonSizeEnum _ButtonSize = ButtonSizeEnum.Normal;
        [
            Browsable(true),
            DefaultValue(ButtonSizeEnum.Normal)
        ]
        /// <summary>
        /// 按钮大小
        /// </summary>
        public ButtonSizeEnum ButtonSize
        {
            get { return _ButtonSize; }
            set
            {
                _ButtonSize = value;
                // Any assignment to Size reapplies the fixed size for the new ButtonSize.
                // Size.Empty only triggers the setter, which ignores the value.
                Size = Size.Empty;
            }
        }

        /// <summary>
        /// The setter ignores the value passed in and sets base.Size from ButtonSize, so layout
        /// code or the designer cannot give the button other dimensions.
        /// </summary>
        [
            Browsable(false),
            EditorBrowsable(EditorBrowsableState.Never)
        ]
        /// <summary>
        /// 尺寸 
        /// </summary>
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                switch (ButtonSize)
                {
                    case ButtonSizeEnum.Normal:
                        base.Size = new Size(150, 120);
                        break;
                    case ButtonSizeEnum.Tiny:
                        base.Size = new Size(75, 60);
                        break;
                }
            }
        }

        /// <summary>
        /// Drawn with TextRenderer at ExtraTextLocation in client coordinates, above the image and
        /// below the badges. A null or empty value skips text drawing.
        /// </summary>
        private string _ExtraText;
        [
            Category("ExtraTextStyle"),
            Browsable(true),
            DefaultValue("")
        ]
        /// <summary>
        /// 按钮文字
        /// </summary>
        public string ExtraText
        {
            get { return _ExtraText; }
            set { _ExtraText = value; Invalidate(false); }
        }

        private Point _ExtraTextLocation;
        [
            Category("ExtraTextStyle"),
            Browsable(true),
            DefaultValue("")
        ]
        /// <summary>
        /// 文字位置
        /// </summary>
        public Point ExtraTextLocation
        {
            get { return _ExtraTextLocation; }
            set { _ExtraTextLocation = value; Invalidate(false); }
        }

        /// <summary>
        /// Starts as null, and Draw passes it straight to TextRenderer.DrawText.
        /// </summary>
        private Font _ExtraTextFont;
        [
            Category("ExtraTextStyle"),
            Browsable(true),
            DefaultValue("")
        ]
        /// <summary>
        /// 文字 字体
        /// </summary>
        public Font ExtraTextFont
        {
            get { return _ExtraTextFont; }
            set { _ExtraTextFont = value; Invalidate(false); }
        }

        private Color _ExtraTextColor=Color.Black;
        [
            Category("ExtraTextStyle"),
            Browsable(true),
            DefaultValue(typeof(Color), "Black")
        ]
        /// <summary>
        /// 文字 字体 颜色
        /// </summary>
        public Color ExtraTextColor
        {
            get { return _ExtraTextColor; }
            set { _ExtraTextColor = value; Invalidate(false); }
        }

        private Color _ExtraTextBackColor=Color.Transparent;
        [
            Category("ExtraTextStyle"),
            Browsable(true),
            DefaultValue(typeof(Color), "Transparent")
        ]
        /// <summary>
        /// 文字 字体 背景颜色
        /// </summary>
        public Color ExtraTextBackColor
        {
            get { return _ExtraTextBackColor; }
            set { _ExtraTextBackColor = value; Invalidate(false); }
        }

        /// <summary>
        /// Assigned in the constructor from Icon.ResourceManager. Both image setters use it to look
        /// up bitmaps by name.
        /// </summary>
        private System.Resources.ResourceManager ResourceManager;
        private Bitmap ButtonImage;
        /// <summary>
        /// Badge bitmaps are read once from Skin in the constructor.
        /// </summary>
        private Bitmap RunningImg;
        private Bitmap FavorImg;
        private Bitmap NewImg;
        /// <summary>
        /// One timer serves both enter and leave. The sign of OpStep decides whether each tick
        /// fades in or out.
        /// </summary>
        private Timer Animate;
        /// <summary>
        /// Only the sign of this value changes later, so each tick moves Opacity by 10 on its 0 to
        /// 100 scale.
        /// </summary>
        private int OpStep = 10;
        private ImageAttributes ImageAttr;
        private GraphicsUnit GUnit;
        /// <summary>
        /// A reused color matrix. Only its offset row (Matrix40 to Matrix42) is rewritten on each
        /// paint, and the rest stays identity.
        /// </summary>
        private ColorMatrix CMtx;
        /// <summary>
        /// Its location is recalculated in every Draw so it sits in the top-right corner. The favor
        /// badge is drawn into the same rectangle.
        /// </summary>
        private Rectangle RunningRect;
        private Rectangle NewRect;
        /// <summary>
        /// Hover intensity from 0 to 100. Animate_Tick advances it, and it resets to 0 when the
        /// left button is released outside the control.
        /// </summary>
        private int Opacity = 0;
        /// <summary>
        /// True between left-button down and up. While it is set, Draw shrinks the image and
        /// darkens it.
        /// </summary>
        private bool Clicked = false;
        /// <summary>
        /// Set once a drag starts, so further moves during the same press do not call DoDragDrop
        /// again. Cleared on both press and release.
        /// </summary>
        private bool _isDragging;
        /// <summary>
        /// Client position of the left-button press, used as the origin for the drag distance test.
        /// </summary>
        private int _mX;
        private int _mY;
        /// <summary>
        /// Compared with the squared distance, so the threshold is 10 pixels. A move of (6, 8)
        /// gives 36+64=100, which is not enough, while (8, 8) gives 128 and starts a drag.
        /// </summary>
        private int _DDradius = 100;
        private Cursor DragingCursor;
        private System.ComponentModel.IContainer components;

        #endregion

        public ImageButton()          
        {
            InitializeComponent();
            // Runs the Size setter so the control takes its Normal size from the start.
            Size = Size.Empty;

            SetStyle(ControlStyles.UserPaint | 
                     ControlStyles.AllPaintingInWmPaint | 
                     ControlStyles.DoubleBuffer | 
                     ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();            

            // Image lookups go through Icon.ResourceManager, while the badges come directly from
            // Skin properties.
            ResourceManager = Icon.ResourceManager;
            RunningImg = Skin.running;
            FavorImg = Skin.fav;
            NewImg = Skin._new;
            // Only the sizes matter here. Draw moves RunningRect on each paint, and NewRect stays
            // at the origin.
            RunningRect = new Rectangle(0, 0, RunningImg.Width, RunningImg.Height);
            NewRect = new Rectangle(0, 0, NewImg.Width, NewImg.Height);
            ImageAttr = new ImageAttributes();
            CMtx = new ColorMatrix();
            GUnit = GraphicsUnit.Pixel;
            #region 定时器
            // Passing components registers the timer with the container that Dispose releases.
            Animate = new Timer(components);
            Animate.Tick += new EventHandler(Animate_Tick);            
            #endregion
        }
                
        protected override void OnMouseEnter(EventArgs e)
        {            
            // A positive step with 10 ms ticks makes the fade-in fast: from 0, Opacity reaches 100
            // in ten ticks.
            OpStep = Math.Abs(OpStep);
            Animate.Interval = 10;
            Animate.Start();            
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // A negative step with 80 ms ticks makes the fade-out slower than the fade-in.
            // Restarting the timer mid-fade continues from the current Opacity.
            OpStep = -Math.Abs(OpStep);
            Animate.Interval = 80;
            Animate.Start();            
            base.OnMouseLeave(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button presses the button visually and arms drag detection.
            if (e.Button == MouseButtons.Left)
            {
                Clicked = true;
                Invalidate(false);
                
                _mX = e.X;
                _mY = e.Y;
                _isDragging = false;
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // A drag needs the left button held, AllowDrag set, and no drag already started during
            // this press.
            if (!_isDragging && e.Button == MouseButtons.Left && AllowDrag)
            {
                int xDiff = _mX - e.X;
                int yDiff = _mY - e.Y;
                if ((xDiff * xDiff) + (yDiff * yDiff) > _DDradius)
                {
                    //开始拖动
                    _isDragging = true;

                    Cursor = DragingCursor;
                    // DoDragDrop returns only when the drag ends, and base.OnMouseMove is skipped
                    // for the move that started it.
                    DoDragDrop(this, DragDropEffects.All);
                    return;
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Clicked = false;

                // The button was released outside the control, so the hover highlight is cleared
                // at once rather than faded.
                if (!ClientRectangle.Contains(e.Location))
                {
                    Opacity = 0;
                }
                _isDragging = false;
                Invalidate(false);
            }            
            base.OnMouseUp(e);
        }
        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            base.OnGiveFeedback(gfbevent);
            // Turning off the default cursors keeps the cursor built from the image for the whole
            // drag.
            gfbevent.UseDefaultCursors = false;
            Cursor = DragingCursor;
        }

        /// <summary>
        /// Raised with null event args when a drag ends in a drop with the pointer outside the
        /// parent's client area.
        /// </summary>
        [Browsable(true)]        
        public event EventHandler DragCancel;
        
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            base.OnQueryContinueDrag(qcdevent);
            // Any end of the drag, drop or cancel, restores the cursor and runs the left-button
            // release logic at the current pointer position, so Clicked and the drag flag are
            // reset.
            if (qcdevent.Action != DragAction.Continue)
            {
                Cursor = Cursors.Default;
                Point ClientMouse = PointToClient(Control.MousePosition);
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 0,
                    ClientMouse.X, ClientMouse.Y, 0));
            }
            if (qcdevent.Action == DragAction.Drop)
            {
                // The parent's client area is converted to screen coordinates so it can be
                // compared with MousePosition. A drop over the parent is not treated as a cancel.
                Rectangle ParentScreenRectangle = Parent.RectangleToScreen(Parent.ClientRectangle);                
                if (DragCancel != null && !ParentScreenRectangle.Contains(Control.MousePosition))
                {
                    DragCancel(this, null);
                }
            }                                    
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Draw(pe.Graphics);
        }
        private void Animate_Tick(Object sender, EventArgs e)
        {
            // Clamping keeps Opacity within 0 to 100 even when a tick overshoots. For example, an
            // enter while already at 100 gives 110, which is clamped back to 100 and stops the
            // timer.
            Opacity += OpStep;

            if (Opacity <= 0 || Opacity >= 100)
            {
                Opacity = Opacity <= 0 ? 0 : 100;
                Animate.Stop();
            }
            
            Invalidate(false);
        }
        /// <summary>
        /// 绘图 
        /// </summary>
        /// <param name="dc"></param>
        private void Draw(Graphics dc)
        {
            // Nothing is painted until an image has been loaded through Image or ImageIconName.
            if (ButtonImage == null) { return; }
            dc.InterpolationMode = InterpolationMode.HighQualityBicubic;            
            Rectangle rect = ClientRectangle;
            Rectangle newRect = NewRect;

            // When pressed, the image shrinks by 2 pixels on each side, and the new badge moves to
            // (2, 2) because it is drawn unscaled at the rectangle's location.
            if (Clicked)
            {
                rect.Inflate(-2, -2);
                newRect.Inflate(-2, -2);
            }
            // The corner badge sits 4 pixels from the top and right edges, or 6 while pressed. For
            // example, a 150-wide button with a 20-wide badge puts it at x = 126, or x = 124 while
            // pressed.
            RunningRect.Location = new Point((Width - RunningRect.Width - (4 + (Clicked ? 2 : 0))),
                4 + (Clicked ? 2 : 0));
                        
            // These offsets are added to red, green and blue: -0.1 darkens while pressed, 0
            // applies at rest, and 1.3*Opacity/1000 applies while hovering, so full hover (100)
            // adds 0.13.
            CMtx.Matrix40 = CMtx.Matrix41 = CMtx.Matrix42 =
                Clicked ? -0.1F : !Clicked && Opacity <= 0 ? 0.0F : ((1.3F * Opacity) / 1000);
            ImageAttr.SetColorMatrix(CMtx);

            // The image is stretched to the client rectangle (shrunk if pressed) with the color
            // matrix applied.
            dc.DrawImage(ButtonImage, rect, 0, 0, ButtonImage.Width, ButtonImage.Height,
              GUnit, ImageAttr);           
            if (_ExtraText != null && _ExtraText.Length>0)
            {
                TextRenderer.DrawText(dc,
                          _ExtraText,
                          _ExtraTextFont,
                          _ExtraTextLocation,
                          _ExtraTextColor,
                          _ExtraTextBackColor);
            }

            // The running badge takes priority over the favor badge, and both use the same corner
            // rectangle.
            if (IsRunning && RunningImg != null)
            {
                dc.DrawImageUnscaled(RunningImg, RunningRect);
            }
            else if (IsFavor && FavorImg != null)
            {
                dc.DrawImageUnscaled(FavorImg, RunningRect);
            }
            if (IsNew && NewImg != null)
            {
                dc.DrawImageUnscaled(NewImg, newRect);
            }
        }

        /// <summary>
        /// Releases the timer, the images, the cursor and the image attributes, and tells the
        /// resource manager to release its cached resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Animate != null) { Animate.Dispose(); }
                if (components != null) { components.Dispose(); }                
                if (ButtonImage != null) { ButtonImage.Dispose(); }
                if (RunningImg != null) { RunningImg.Dispose(); }
                if (FavorImg != null) { FavorImg.Dispose(); }
                if (NewImg != null) { NewImg.Dispose(); }
                if (DragingCursor != null) { DragingCursor.Dispose(); }
                if (ImageAttr != null) { ImageAttr.Dispose(); }
                if (ResourceManager != null) { ResourceManager.ReleaseAllResources(); }
            }
            base.Dispose(disposing);                                               
        }

        /// <summary>
        /// Creates the container that the timer is registered with. The constructor calls this
        /// before creating the timer.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        
    }
}
