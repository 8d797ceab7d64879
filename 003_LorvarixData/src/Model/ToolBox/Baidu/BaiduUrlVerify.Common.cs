
/*
 * Verification code modes; None is 0, so an unset mode is None.
 */
namespace Lorvarix.Data.Model.ToolBox.Baidu
{
    public enum BaiduUrlVerifyCodeDamaMode
    {
        None,
        UUDama,
        YunDama
    }
}
