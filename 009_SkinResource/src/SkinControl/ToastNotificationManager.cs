/*
 * Shows one message at a time as a toast centred over a parent control: it fades and slides in,
 * holds, then fades out and is removed. Show creates a ToastNotification, sizes it from the
 * measured text, and starts the animation timer. The animation timer raises alphaval while moving
 * the toast up, then enables the delay timer, whose tick makes incr negative and restarts the
 * animation to fade out. All state is static and shared, so calling Show while a toast is visible
 * only restarts the delay countdown. The last fade-out tick disposes the toast, the timers and the
 * font, resets the state, and calls the optional callback.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace SkinResource.SkinControl
{
    public static class ToastNotificationManager
    {
        #region 变量
        private static Timer tmrAnimation;
        private static Timer tmrDelay;
        /// <summary>
        /// Opacity of the rendered toast from 0 to 1, applied through the color matrix in
        /// displaycontrol_Paint.
        /// </summary>
        private static float alphaval = 0.0f;
        /// <summary>
        /// Step per animation tick: +0.1 while appearing and -0.1 after the hold. It is reset to
        /// +0.1 when the toast closes.
        /// </summary>
        private static float incr = 0.1f;
        private static ToastNotification displaycontrol;
        private static Size textSize;
        private static Control prnt;
        /// <summary>
        /// Blocks a second toast. It stays true from Show until the fade-out completes.
        /// </summary>
        private static bool isVisible = false;
        private static string msg = "";
        private static Font textFont;
        private static Color BackColor;
        private static Color GlowColor = Color.Blue;
        private static Color TextShadowColor = Color.FromArgb(50, 7, 7, 7);
        /// <summary>
        /// Optional callback, run after the toast has fully faded out and been disposed.
        /// </summary>
        private static MethodInvoker ClosedMethod;

        /// <summary>
        /// Preset background colors. Show uses InfoBackColor.
        /// </summary>
        private readonly static Color ErrorBackColor = Color.FromArgb(245, 131, 189);
        private readonly static Color AcceptBackColor = Color.FromArgb(88, 231, 120);
        private readonly static Color WarnBackColor = Color.FromArgb(249, 213, 74);
        private readonly static Color InfoBackColor = Color.FromArgb(13, 141, 208);
        #endregion

        /// <summary>
        /// delay is the hold time in seconds once the toast is fully visible; for example, 1 gives
        /// a 1000 ms interval.
        /// </summary>
        public static void Show(Control parent, string message, int delay = 1, MethodInvoker func = null)
        {
            if (!isVisible)
            {
                isVisible = true;
                prnt = parent;
                textFont = new Font(prnt.Font.FontFamily, 16);
                msg = message;
                BackColor = InfoBackColor;
                ClosedMethod = func;

                displaycontrol = new ToastNotification();
                displaycontrol.Paint += new PaintEventHandler(displaycontrol_Paint);

                // Makes the toast paint the siblings it overlaps behind its own drawing.
                displaycontrol.IsTransparent = true;

                // The toast is the text size plus 180 pixels wide and 80 pixels tall. For example,
                // text measuring 200x30 gives a 380x110 toast.
                textSize = TextRenderer.MeasureText(message, textFont);

                displaycontrol.Height = 80 + textSize.Height;
                displaycontrol.Width = 180 + textSize.Width;
                
                // If the text plus the icon is wider than the parent's width minus 100, the toast
                // is clamped to that width. It then grows by one text height for each whole
                // multiple of that width. For example, a 500-wide parent and 900-wide text give
                // width 400, lines = 900/400 = 2, and two extra text heights.
                if (textSize.Width + Skin.toast_icon.Width > parent.Width - 100)
                {
                    displaycontrol.Width = parent.Width - 100;
                    int lines = textSize.Width / Math.Max(1, parent.Width - 100);
                    displaycontrol.Height += textSize.Height * lines;
                }

                // Centred horizontally and 10 pixels below the vertical centre. The fade-in then
                // moves it up one pixel per tick.
                displaycontrol.Left = (parent.Width - displaycontrol.Width) / 2;
                displaycontrol.Top = (parent.Height - displaycontrol.Height) / 2 + 10;

                prnt.Controls.Add(displaycontrol);
                displaycontrol.BringToFront();

                GlowColor = Color.FromArgb(246, 246, 246);

                // The fade-in starts immediately. tmrDelay is created disabled and is enabled only
                // when alphaval reaches 1.
                tmrAnimation = new Timer();
                tmrAnimation.Tick += new EventHandler(tmrAnimation_Tick);
                tmrAnimation.Interval = 30;
                tmrAnimation.Enabled = true;

                tmrDelay = new Timer();
                tmrDelay.Tick += new EventHandler(tmrDelay_Tick);
                tmrDelay.Interval = delay * 1000;
            }
            else
            {
                // A repeated call restarts the delay countdown from zero. The message, delay,
                // parent and callback passed in this call are not used.
                tmrDelay.Stop();
                tmrDelay.Start();
            }
        }
        /// <summary>
        /// Renders the whole toast into an off-screen bitmap, then draws that bitmap with alphaval
        /// as the alpha multiplier. This way the glow, box, text and icon fade together.
        /// </summary>
        private static void displaycontrol_Paint(object sender, PaintEventArgs e)
        {
            Bitmap img = new Bitmap(displaycontrol.Width, displaycontrol.Height);
            Graphics g = Graphics.FromImage(img);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            g.CompositingQuality = CompositingQuality.HighQuality;

            // Four 6-pixel outlines in the glow color at alpha 50, each inset 2 pixels more than
            // the last, stack into a soft border.
            Brush tbrush = new SolidBrush(Color.FromArgb(50, GlowColor));
            Pen pen = new Pen(tbrush, 6);
            GraphicsPath gp = new GraphicsPath();

            pen.LineJoin = LineJoin.Round;

            gp.AddRectangle(new Rectangle(3, 3, displaycontrol.Width - 10, displaycontrol.Height - 10));
            g.DrawPath(pen, gp);
            gp.Reset();

            gp.AddRectangle(new Rectangle(5, 5, displaycontrol.Width - 14, displaycontrol.Height - 14));
            g.DrawPath(pen, gp);
            gp.Reset();

            gp.AddRectangle(new Rectangle(7, 7, displaycontrol.Width - 18, displaycontrol.Height - 18));
            g.DrawPath(pen, gp);
            gp.Reset();

            gp.AddRectangle(new Rectangle(9, 9, displaycontrol.Width - 22, displaycontrol.Height - 22));
            g.DrawPath(pen, gp);
            gp.Reset();

            pen.Dispose();
            tbrush.Dispose();
            tbrush = new SolidBrush(BackColor);
            pen = new Pen(tbrush, 5);
            pen.LineJoin = LineJoin.Round;

            // The solid box in BackColor sits inside the glow and is both outlined and filled.
            gp.AddRectangle(new Rectangle(8, 8, displaycontrol.Width - 20, displaycontrol.Height - 20));
            g.DrawPath(pen, gp);
            g.FillRectangle(tbrush, new Rectangle(9, 9, displaycontrol.Width - 21, displaycontrol.Height - 21));
            
            ColorMatrix cmatrix = new ColorMatrix();
            // Matrix33 scales the alpha channel, so an alphaval of 0.5 draws the toast at half
            // opacity.
            cmatrix.Matrix33 = alphaval;
            ImageAttributes iattributes = new ImageAttributes();
            iattributes.SetColorMatrix(cmatrix);

            StringFormat textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;

            // Four copies, each offset one pixel diagonally from the centre position (9, 9), form
            // the shadow. The light text is then drawn at (9, 9) on top.
            using (Brush shadowbold = new SolidBrush(TextShadowColor))
            {
                g.DrawString(msg, textFont, shadowbold, new Rectangle(8, 8, displaycontrol.Width - 21, displaycontrol.Height - 21), textFormat);
                g.DrawString(msg, textFont, shadowbold, new Rectangle(10, 8, displaycontrol.Width - 21, displaycontrol.Height - 21), textFormat);
                g.DrawString(msg, textFont, shadowbold, new Rectangle(10, 10, displaycontrol.Width - 21, displaycontrol.Height - 21), textFormat);
                g.DrawString(msg, textFont, shadowbold, new Rectangle(8, 10, displaycontrol.Width - 21, displaycontrol.Height - 21), textFormat);
            }

            Brush tshadow = new SolidBrush(Color.FromArgb(246, 246, 246));
            g.DrawString(msg, textFont, tshadow, new Rectangle(9, 9, displaycontrol.Width - 21, displaycontrol.Height - 21), textFormat);
            tshadow.Dispose();

            // The icon is drawn one icon-width from the left edge and centred vertically.
            g.DrawImageUnscaled(Skin.toast_icon, Skin.toast_icon.Width, (displaycontrol.Height - Skin.toast_icon.Height) / 2);

            e.Graphics.DrawImage(img, new Rectangle(0, 0, displaycontrol.Width, displaycontrol.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, iattributes);

            cmatrix = null;
            textFormat.Dispose();
            iattributes.Dispose();
            g.Dispose();
            img.Dispose();
            tbrush.Dispose();
            pen.Dispose();
            gp.Dispose();
        }
        /// <summary>
        /// The hold time has elapsed: switch the animation to fade-out and disable this timer so
        /// the hold ends only once.
        /// </summary>
        private static void tmrDelay_Tick(object sender, EventArgs e)
        {
            incr = -0.1f;
            tmrAnimation.Enabled = true;
            tmrDelay.Enabled = false;
        }
        private static void tmrAnimation_Tick(object sender, EventArgs e)
        {
            // Fade-in adds 0.1 and moves the toast up 1 pixel per tick. When the next step would
            // pass 1, alphaval is set to exactly 1, the animation stops, and the hold begins,
            // after roughly ten ticks.
            if (incr > 0)
            {
                if (alphaval < 1.0f)
                {
                    if (alphaval + incr <= 1.0f)
                    {
                        alphaval += incr;
                        displaycontrol.Top -= 1;
                        displaycontrol.Refresh();
                    }
                    else
                    {
                        alphaval = 1.0F;
                        displaycontrol.Refresh();
                        tmrAnimation.Enabled = false;
                        tmrDelay.Enabled = true;
                    }
                }
            }
            else
            {
                // Fade-out mirrors fade-in but moves the toast down 1 pixel per tick. When the
                // next step would go below 0, the toast and its resources are torn down.
                if (alphaval > 0.0F)
                {
                    if (alphaval + incr >= 0.0F)
                    {
                        alphaval += incr;
                        displaycontrol.Top += 1;
                        displaycontrol.Refresh();
                    }
                    else
                    {
                        alphaval = 0.0F;
                        tmrAnimation.Enabled = false;
                        tmrAnimation.Dispose();
                        tmrDelay.Dispose();
                        displaycontrol.Dispose();
                        textFont.Dispose();
                        // Resetting incr and isVisible lets the next Show start a new toast.
                        incr = 0.1F;
                        isVisible = false;
                        if (ClosedMethod != null)
                        {
                            ClosedMethod();
                        }
                    }
                }
            }
        }
    }
}
