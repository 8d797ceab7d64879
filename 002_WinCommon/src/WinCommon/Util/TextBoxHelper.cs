using System.Windows.Forms;

namespace WinCommon.Util
{
    public static class TextBoxHelper
    {
        /// <summary>Selects the line (0-based) of a multi-line box and scrolls to it.</summary>
        public static void GotoLine(TextBox textBox, int line)
        {
            if (line < 0 || line >= textBox.Lines.Length)
            {
                return;
            }
            textBox.Focus();
            textBox.Select(textBox.GetFirstCharIndexFromLine(line), textBox.Lines[line].Length);
            textBox.ScrollToCaret();
        }
    }
}
