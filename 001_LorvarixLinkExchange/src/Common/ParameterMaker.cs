/*
 * Keeps a fixed table of request parameter values, filled once in the static constructor, and
 * returns one value by key. GetParameter reads that shared table and falls back to "1".
 */
using System.Collections.Specialized;

namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// 请求参数组件
    /// </summary>
    internal sealed class ParameterMaker
    {
        private static NameValueCollection nameValues = new NameValueCollection();

        static ParameterMaker()
        {
            nameValues.Add("GetSolution", "1");
            nameValues.Add("GetNoSolution", "1");
            nameValues.Add("GetPMS", "1");
            nameValues.Add("SearchedNumber", "5");
            nameValues.Add("SourceBasic", "0");
            nameValues.Add("SourcePC", "0");
            // Set replaces any existing value, so looking up "SourceBasic" gives "0".
            nameValues.Set("SourceBasic", "0");
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        public static string GetParameter(string keyWord = null)
        {
            string reqParam = null;
            if (!string.IsNullOrEmpty(keyWord))
            {
                if (nameValues != null && nameValues.Count > 0)
                {
                    // The lookup uses NameValueCollection's default comparer, which ignores case,
                    // and yields null for an unknown key; e.g. "SearchedNumber" gives "5".
                    reqParam = nameValues[keyWord];
                }
            }
            if (string.IsNullOrEmpty(reqParam))
            {
                // A null or empty key, or one not in the table, gives "1"; e.g.
                // GetParameter("Other") returns "1".
                reqParam = "1";
            }
            return reqParam;
        }
        
    }
}
