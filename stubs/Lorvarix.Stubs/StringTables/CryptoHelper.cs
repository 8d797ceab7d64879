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

// Stand-ins for the program's own string table, which the two obfuscation builds of 001 call
// under two names (same indices, same table): placeholders made from the index.
namespace R4e7qNdGerUJ71XUs8Q
{
    public static class u3RA4Ud46jaYU2j4quQ
    {
        public static string Kk5xzO8JqJ(int index)
        {
            return Lorvarix.Stubs.StringTables.Placeholder.Get(index);
        }
    }
}

namespace IuBHMy0pknNPnI0yS2c
{
    public static class zWgOXV0HPgob8FsiotN
    {
        public static string VRxvzAj4of(int index)
        {
            return R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(index);
        }
    }
}
