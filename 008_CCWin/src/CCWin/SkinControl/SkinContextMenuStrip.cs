using System.ComponentModel;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤右键菜单
    /// </summary>
    public class SkinContextMenuStrip : ContextMenuStrip
    {
        public SkinContextMenuStrip()
        {
        }

        public SkinContextMenuStrip(IContainer container) : base(container)
        {
        }
    }
}
