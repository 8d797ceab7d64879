/*
 * A RichTextBox whose text colour and highlight colour are chosen from a small enum; each property
 * setter keeps the enum value in its field and applies the matching Color to the control right
 * away.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinCommon.Util
{
    /// <summary>
    /// A rich text box whose text and highlight colours are chosen from RtfColor.
    /// </summary>
    public class RtfRichTextBox : RichTextBox
    {
        public enum RtfColor
        {
            Black,
            White,
            Red,
            Blue,
            Green
        }

        private RtfColor textColor = RtfColor.Black;
        private RtfColor highlightColor = RtfColor.White;

        public RtfColor TextColor
        {
            get { return textColor; }
            set
            {
                textColor = value;
                ForeColor = ToColor(value);
            }
        }

        public RtfColor HiglightColor
        {
            get { return highlightColor; }
            set
            {
                highlightColor = value;
                // SelectionBackColor colours the current selection, so the field holds the last
                // chosen value rather than what every part of the text shows.
                SelectionBackColor = ToColor(value);
            }
        }

        private static Color ToColor(RtfColor color)
        {
            // The member's name is looked up as a named colour (Black gives Color.Black), so every
            // member of RtfColor must keep a known colour name.
            return Color.FromName(color.ToString());
        }
    }
}
