using System;

namespace Lorvarix.SEO.UserForm.Common
{
    public delegate void TipsClickedHandler(object sender, TipsClickedEventArgs e);

    /// <summary>A click on a notice popup: the tab it asks the main window to open.</summary>
    public class TipsClickedEventArgs : EventArgs
    {
        public string FunctionName { get; set; }
    }
}
