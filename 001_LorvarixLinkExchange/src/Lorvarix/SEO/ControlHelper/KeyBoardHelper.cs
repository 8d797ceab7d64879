using System.Windows.Forms;

namespace Lorvarix.SEO.ControlHelper
{
    public static class KeyBoardHelper
    {
        /// <summary>Ctrl+A in a text box selects all of its text.</summary>
        public static void SelectAll(object sender, KeyEventArgs e)
        {
            var box = sender as TextBoxBase;
            if (box != null && e.Control && e.KeyCode == Keys.A)
            {
                box.SelectAll();
                e.Handled = e.SuppressKeyPress = true;
            }
        }
    }
}
