/*
 * Maps a fixed set of keys to stored hash strings and always returns a non-empty value, falling
 * back to a default when the key is absent.
 */
using System.Collections.Specialized;

namespace LocalizedStrings
{
    internal sealed class StringResources
    {
        private static NameValueCollection values;

        static StringResources()
        {
            // The static constructor fills this once before first use, and NameValueCollection
            // matches keys case-insensitively by default.
            values = new NameValueCollection();
            values.Add("iWeb.iWeb_Client_Exe", "c5eeee470ac19cd4408686353fcddbb8");
            values.Add("iWeb.iWeb_Client_File", "982c41c3c87c372365c3aa8e5f479d51");
            values.Add("iWeb.iWeb_Client_Icon", "ddad2beca56243b4782daff4f04a2080");
            values.Add("iWeb.iWeb_Client_Text", "7e158d6c262a8354f07b0480b8fb5a87");
            values.Add("iWeb.iWeb_Client_Timer", "2dcf4bdf8cca40b35e6e91db75334a46");
            values.Add("iWeb.iWeb_Client_UI", "6e95199b31a73e97e724ead55b2011c4");
        }

        public static string GetString(string key = null)
        {
            string md5 = null;

            if (!string.IsNullOrEmpty(key) && values != null && values.Count > 0)
            {
                md5 = values[key];
            }

            // This covers a null or empty key and an unknown key, whose lookup yields null, so
            // both GetString() and GetString("x") return the default below.
            if (string.IsNullOrEmpty(md5))
            {
                md5 = "f3392eb294d11fee6fba9b1a2fe9b390";
            }

            return md5;
        }
    }
}
