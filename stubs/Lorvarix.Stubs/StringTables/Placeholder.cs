// Stand-in: the obfuscator's string tables are not in the repo and are not decoded. Every table
// stand-in answers with this placeholder, made from the index alone, so one index always yields
// the same text.
namespace Lorvarix.Stubs.StringTables
{
    public static class Placeholder
    {
        public static string Get(int index)
        {
            return "[" + index + "]";
        }
    }
}
