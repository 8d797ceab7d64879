/*
 * Applies one visual theme to CSkin forms and buttons through extension and static methods.
 * SetSkin styles secondary dialogs and SetMainSkin styles the main window. Both cut title-bar
 * button images out of horizontal resource strips and assign them per button state. They then fix
 * size, border, shadow, icon and placement between SuspendLayout and ResumeLayout. SetButtonSkin
 * gives any number of buttons a rounded style, with the shared default colours or with colours the
 * caller passes. All sizes and colours come from read-only fields set once in the static
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Text;
using CCWin;
using CCWin.SkinControl;

namespace Lorvarix.LinkExchange.Common {
    public static class SkinHelper {
        
        /// <summary>
        /// Close button frame size; AddStrip slices the close strip into 40-pixel-wide frames, so
        /// the three frames read need a strip at least 120 pixels wide and 22 high.
        /// </summary>
        private static readonly Size MAIN_CLOSEBOZSIZE;
        /// <summary>
        /// Shared size for the minimise, maximise, restore and extra menu buttons; nine frames read
        /// at 30 pixels each need a system-button strip at least 270 pixels wide.
        /// </summary>
        private static readonly Size MAIN_MINISIZE;
        /// <summary>
        /// Used both as the ImageList transparent key colour and as the dialog inner border colour.
        /// </summary>
        private static readonly Color MAIN_BOTTOMBG;
        private static readonly Color FORM_FORE;
        private static readonly Color FORM_CONTROLFORE;
        private static readonly Color FORM_INNERBDR;
        private static readonly Color FORM_SHADOW;
        private static readonly Color BTN_HOVERBG;

        static SkinHelper() {
            MAIN_CLOSEBOZSIZE = new Size(40, 22);
            MAIN_MINISIZE = new Size(30, 22);
            MAIN_BOTTOMBG = Color.Transparent;
            FORM_FORE = Color.FromArgb(31, 141, 226);
            FORM_CONTROLFORE = Color.FromArgb(246, 246, 246);
            FORM_INNERBDR = Color.FromArgb(13, 141, 208);
            FORM_SHADOW = Color.FromArgb(7, 16, 35);
            // Alias of FORM_CONTROLFORE, so the main window background and the default button text
            // share the same near-white.
            BTN_HOVERBG = FORM_CONTROLFORE;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSkin(this CCSkinMain form) {
            // Suspending layout keeps the property changes below from each triggering a layout
            // pass; ResumeLayout(false) at the end resumes without forcing an immediate one.
            form.SuspendLayout();
            form.BackColor = FORM_INNERBDR;

            ImageList imgList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = MAIN_CLOSEBOZSIZE, TransparentColor = MAIN_BOTTOMBG };
            try {
                // AddStrip splits the bitmap left to right into frames of ImageSize and throws if
                // the width is not a multiple of it or the height differs; frames 0, 1 and 2 are
                // normal, hover and pressed.
                imgList.Images.AddStrip(SkinResource.LinkExchange.main_close);
                form.CloseBoxSize = MAIN_CLOSEBOZSIZE;
                form.CloseNormlBack = imgList.Images[0];
                form.CloseMouseBack = imgList.Images[1];
                form.CloseDownBack = imgList.Images[2];
            }
            finally {
                if (imgList != null) { ((IDisposable)imgList).Dispose(); }
            }

            ImageList imgList_1 = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = MAIN_MINISIZE, TransparentColor = MAIN_BOTTOMBG };
            try {
                // Frames in this strip run in triples: 0–2 minimise, 3–5 restore and 6–8 maximise,
                // each as normal, hover and pressed.
                imgList_1.Images.AddStrip(SkinResource.LinkExchange.frm_sysbtn);
                form.MiniSize = MAIN_MINISIZE;
                form.MiniNormlBack = imgList_1.Images[0];
                form.MiniMouseBack = imgList_1.Images[1];
                form.MiniDownBack = imgList_1.Images[2];

                // Maximise and restore reuse the minimise size.
                form.MaxSize = MAIN_MINISIZE;
                form.RestoreNormlBack = imgList_1.Images[3];
                form.RestoreMouseBack = imgList_1.Images[4];
                form.RestoreDownBack = imgList_1.Images[5];

                form.MaxNormlBack = imgList_1.Images[6];
                form.MaxMouseBack = imgList_1.Images[7];
                form.MaxDownBack = imgList_1.Images[8];
            }
            finally {
                if (imgList_1 != null) { ((IDisposable)imgList_1).Dispose(); }
            }

            form.AutoScaleMode = AutoScaleMode.Dpi;
            form.InnerBorderColor = MAIN_BOTTOMBG;
            form.Mobile = MobileStyle.TitleMobile;
            form.Radius = 4;
            form.ControlBoxOffset = new Point(1, 1);
            form.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            form.ShadowColor = FORM_SHADOW;
            form.Special = false;
            // Dialogs stay out of the taskbar, keep a fixed size, centre over the parent and have
            // no minimise or maximise box.
            form.ShowInTaskbar = false;
            form.CanResize = false;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.Icon = SkinResource.LinkExchange.exchangelink_icon;
            form.ResumeLayout(false);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetMainSkin(this CCSkinMain form) {
            form.SuspendLayout();
            // The main window background is near-white, while dialogs use the blue FORM_INNERBDR.
            form.BackColor = BTN_HOVERBG;
            form.ShowSystemMenu = true;

            ImageList imgList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = MAIN_CLOSEBOZSIZE, TransparentColor = MAIN_BOTTOMBG };
            try {
                imgList.Images.AddStrip(SkinResource.LinkExchange.main_close);
                form.CloseBoxSize = MAIN_CLOSEBOZSIZE;
                form.CloseNormlBack = imgList.Images[0];
                form.CloseMouseBack = imgList.Images[1];
                form.CloseDownBack = imgList.Images[2];
            }
            finally {
                if (imgList != null) { ((IDisposable)imgList).Dispose(); }
            }

            ImageList imgList_ = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = MAIN_MINISIZE, TransparentColor = MAIN_BOTTOMBG };
            try {
                // Same triple layout as the dialog strip, but read from a different resource.
                imgList_.Images.AddStrip(SkinResource.LinkExchange.main_sysbtn);
                form.MiniSize = MAIN_MINISIZE;
                form.MiniNormlBack = imgList_.Images[0];
                form.MiniMouseBack = imgList_.Images[1];
                form.MiniDownBack = imgList_.Images[2];

                form.MaxSize = MAIN_MINISIZE;
                form.RestoreNormlBack = imgList_.Images[3];
                form.RestoreMouseBack = imgList_.Images[4];
                form.RestoreDownBack = imgList_.Images[5];

                form.MaxNormlBack = imgList_.Images[6];
                form.MaxMouseBack = imgList_.Images[7];
                form.MaxDownBack = imgList_.Images[8];
            }
            finally {
                if (imgList_ != null) { ((IDisposable)imgList_).Dispose(); }
            }

            ImageList imgList2 = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = MAIN_MINISIZE, TransparentColor = Color.Transparent };
            try {
                imgList2.Images.AddStrip(SkinResource.LinkExchange.main_sysmenu);
                // One extra title-bar button takes the system button size and its three state
                // frames from the sysmenu strip; its name and tooltip come from byte arrays
                // decoded with the system default code page, so the text shown depends on that
                // code page.
                CmSysButton cmSysButton = new CmSysButton { Name = Encoding.Default.GetString(new byte[] { 166 }), Size = MAIN_MINISIZE, ToolTip = Encoding.Default.GetString(new byte[] { 113, 114, 198, 204, 199, 245, 178, 252 }), SysButtonNorml = imgList2.Images[0], SysButtonMouse = imgList2.Images[1], SysButtonDown = imgList2.Images[2] };
                // Add appends, so each call to SetMainSkin on the same form adds another such
                // button.
                form.SysButtonItems.Add(cmSysButton);
            }
            finally {
                if (imgList2 != null) { ((IDisposable)imgList2).Dispose(); }
            }

            form.AutoScaleMode = AutoScaleMode.Dpi;
            form.ShowBorder = false;
            form.Radius = 4;
            form.ControlBoxOffset = new Point(1, 1);
            form.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            form.ShadowColor = FORM_SHADOW;
            form.EffectCaption = TitleType.None;
            form.Special = false;
            form.CanResize = false;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            // The main window centres on the screen, can be minimised but not maximised or
            // resized, and draws no border.
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MaximizeBox = false;
            form.Icon = SkinResource.LinkExchange.exchangelink_icon;
            form.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetButtonSkin(params SkinButton[] btnList) {
            // Delegates with the default colours: background (31, 141, 226) and text (246, 246,
            // 246).
            SetButtonSkin(FORM_FORE, FORM_CONTROLFORE, btnList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetButtonSkin(Color backColor, Color foreColor, params SkinButton[] btnList) {
            // Each button is styled on its own; an empty list changes nothing, and a null array or
            // null element throws when reached.
            foreach (SkinButton skinButton in btnList) {
                skinButton.BackColor = backColor;
                skinButton.DrawType = DrawStyle.Img;
                skinButton.ForeColor = foreColor;
                skinButton.RoundStyle = CCWin.SkinClass.RoundStyle.All;
                skinButton.Radius = 4;
            }
        }
    }
}
