using System.Windows.Forms;
using WinCommon;

namespace Lorvarix.SEO.ControlHelper
{
    /// <summary>
    /// 输入校验: each check that fails shows its message and puts the focus on the box.
    /// </summary>
    public static class ControlValidate
    {
        /// <summary>True when the box holds only blanks.</summary>
        public static bool TextIsEmpty(TextBox textBox, string message)
        {
            if (textBox.Text.Trim().Length > 0)
            {
                return false;
            }
            MessageExUtil.ShowTips(message);
            textBox.Focus();
            return true;
        }

        /// <summary>True when the text is longer than maxLength characters.</summary>
        public static bool TextIsMoreThanMaxLength(TextBox textBox, string message, int maxLength)
        {
            if (textBox.Text.Trim().Length <= maxLength)
            {
                return false;
            }
            MessageExUtil.ShowTips(message + "（最多" + maxLength + "个字符）");
            textBox.Focus();
            textBox.SelectAll();
            return true;
        }
    }
}
