using System.Windows.Forms;

namespace WinControlEx
{
    /// <summary>
    /// 消息框: a message box titled "提示".
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text, "提示");
        }
    }
}
