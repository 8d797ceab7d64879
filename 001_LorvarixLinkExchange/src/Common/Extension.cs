using System.Collections.Generic;
using System.Text;

namespace Lorvarix.LinkExchange.Common
{
    public static class Extension
    {
        /// <summary>
        /// Join List with a string
        /// </summary>
        public static string Join<T>(this IList<T> list, string seperate)
        {
            StringBuilder sb = new StringBuilder();
            foreach (T t in list)
            {
                sb.Append(seperate + t);
            }
            // An empty list leaves nothing to trim, and Remove would throw for a non-empty
            // separator.
            if (sb.Length == 0)
            {
                return string.Empty;
            }
            // Each item is added after a separator, so drop the leading one: a and b joined with
            // "," build ",a,b" and return "a,b".
            return sb.Remove(0, seperate.Length).ToString();
        }
        /// <summary>
        /// Format the string with the given arguments
        /// </summary>
        public static string format(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
