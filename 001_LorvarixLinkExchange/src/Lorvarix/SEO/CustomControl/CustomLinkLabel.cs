using System.Windows.Forms;

namespace Lorvarix.SEO.CustomControl
{
    /// <summary>
    /// 链接标签: a link label that underlines on hover.
    /// </summary>
    public class CustomLinkLabel : LinkLabel
    {
        public CustomLinkLabel()
        {
            LinkBehavior = LinkBehavior.HoverUnderline;
            Cursor = Cursors.Hand;
        }
    }
}
