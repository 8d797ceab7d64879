using System;

namespace Lorvarix.LinkExchange.Common
{
    public delegate void ChangeMainFormTabHandler(object sender, ChangeMainFormTabEventArgs e);

    /// <summary>
    /// A page's request to switch the main window to another tab (TabName, the tab button's
    /// name) and view (SubTabName).
    /// </summary>
    public class ChangeMainFormTabEventArgs : EventArgs
    {
        public string TabName { get; set; }

        public FunctionEnum SubTabName { get; set; }
    }

    /// <summary>
    /// 主窗体功能页: a tab page of the main window.
    /// </summary>
    public interface IMainFunction
    {
        /// <summary>Raised when the page asks the main window to switch tabs.</summary>
        event ChangeMainFormTabHandler ChangeMainFormTab;

        /// <summary>Loads the page's data again.</summary>
        void ReloadData();

        /// <summary>Shows one of the page's views.</summary>
        void SetSubTab(FunctionEnum function);
    }
}
