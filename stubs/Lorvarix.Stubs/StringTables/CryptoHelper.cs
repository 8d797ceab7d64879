// Stand-ins for the string tables of 002_WinCommon (Crypto.Hashing) and 005_LorvarixPlugin
// (Crypto.Support): placeholders made from the index, no decoding.
namespace Crypto.Hashing
{
    public static class CryptoHelper
    {
        public static string GetString(int index)
        {
            return Lorvarix.Stubs.StringTables.Placeholder.Get(index);
        }
    }
}

namespace Crypto.Support
{
    public static class CryptoHelper
    {
        public static string DecodeResourceString(int index)
        {
            return Lorvarix.Stubs.StringTables.Placeholder.Get(index);
        }
    }
}
