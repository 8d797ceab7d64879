/*
 * Text cipher choices and URL modes, each numbered by position, with AES and Xunlei at 0.
 */
using WinCommon;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.ToolBox
{
    public enum EnCode_TextEnDeCodeMode
    {
        AES,
        DES,
        RC4,
        RABBIT,
        TripleDES,
        RC2
    }

    public enum EnCode_XunLeiUrlMode
    {
        Xunlei,
        KuaiChe,
        XuanFeng
    }
}
