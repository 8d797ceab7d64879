using WinCommon;

namespace Lorvarix.SEO.ControlHelper
{
    /// <summary>
    /// Shows a result message; ShowMsgDelegate lets a worker hand it to the UI thread.
    /// </summary>
    public static class ErrMsgControllor
    {
        public delegate void ShowMsgDelegate(string message);

        public static void ShowMsg(string message)
        {
            MessageExUtil.ShowTips(message);
        }
    }
}
