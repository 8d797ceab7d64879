// Stand-ins for two more string tables of 001: the settings dialog's designer reads its texts
// through StringDecryptor (by index), and its list buttons through the resource class SR (by
// key). Placeholders made from the index or key; nothing is decoded.
public sealed class StringDecryptor
{
    public static readonly StringDecryptor Instance = new StringDecryptor();

    public string Decrypt(int index)
    {
        return Lorvarix.Stubs.StringTables.Placeholder.Get(index);
    }
}

namespace Lorvarix.Utility
{
    public static class SR
    {
        public static string Seting000607 { get { return "[Seting000607]"; } }

        public static string Seting000620 { get { return "[Seting000620]"; } }

        public static string LinkMonitorSeting005346 { get { return "[LinkMonitorSeting005346]"; } }

        public static string LinkMonitorSeting005347 { get { return "[LinkMonitorSeting005347]"; } }
    }
}
