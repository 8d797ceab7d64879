using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤图片框
    /// </summary>
    public class SkinPictureBox : PictureBox
    {
    }
}
