using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Common
{
    /// <summary>窗体样式: a settings dialog opens centred on its owner, fixed, outside the taskbar.</summary>
    public static class FormStyleHelper
    {
        public static void SetFormStyle(Form form)
        {
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
        }
    }
}
