using System;
using System.Collections.Generic;
using System.Drawing;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 自定义系统按钮: an extra title-bar button of CCSkinMain, drawn left of the standard ones;
    /// a click raises the form's SysBottomClick with this button.
    /// </summary>
    public class CmSysButton
    {
        public CmSysButton()
        {
            Size = new Size(28, 20);
            Visibale = true;
        }

        public string Name { get; set; }

        public Size Size { get; set; }

        /// <summary>Where the form placed the button, in form coordinates.</summary>
        public Point Location { get; set; }

        public Rectangle Bounds
        {
            get { return new Rectangle(Location, Size); }
        }

        public string ToolTip { get; set; }

        public Image SysButtonNorml { get; set; }

        public Image SysButtonMouse { get; set; }

        public Image SysButtonDown { get; set; }

        public bool Visibale { get; set; }
    }

    /// <summary>
    /// The extra title-bar buttons of a form, in the order they are drawn from the right.
    /// </summary>
    public class CustomSysButtonCollection : List<CmSysButton>
    {
        /// <summary>Raised after each change so the form can lay the buttons out again.</summary>
        public event EventHandler Changed;

        public new void Add(CmSysButton button)
        {
            base.Add(button);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SysButtonEventArgs : EventArgs
    {
        public SysButtonEventArgs(CmSysButton sysButton)
        {
            SysButton = sysButton;
        }

        public CmSysButton SysButton { get; private set; }
    }
}
