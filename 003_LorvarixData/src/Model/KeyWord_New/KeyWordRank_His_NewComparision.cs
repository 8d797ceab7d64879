/*
 * Case-insensitive orderings of history keyword rank records by keyword or by URL, each ascending
 * with a reversing descending twin; all fit the Comparison<T> signature, so they can go straight
 * into List<T>.Sort.
 */
using System.Collections;

namespace Lorvarix.Data.Model.KeyWord_New
{
    public class KeyWordRank_His_NewComparision
    {
        public static int CompareKeyword_Asc(KeyWordRank_His_NewInfo info1, KeyWordRank_His_NewInfo info2)
        {
            return new System.Collections.CaseInsensitiveComparer().Compare(info1.KeyWord, info2.KeyWord);
        }


        public static int CompareKeyword_Desc(KeyWordRank_His_NewInfo info1, KeyWordRank_His_NewInfo info2)
        {
            // Negating the ascending result reverses every order, while equal keywords still give
            // zero.
            return -KeyWordRank_His_NewComparision.CompareKeyword_Asc(info1, info2);
        }


        public static int CompareUrl_Asc(KeyWordRank_His_NewInfo info1, KeyWordRank_His_NewInfo info2)
        {
            return new System.Collections.CaseInsensitiveComparer().Compare(info1.Url, info2.Url);
        }


        public static int CompareUrl_Desc(KeyWordRank_His_NewInfo info1, KeyWordRank_His_NewInfo info2)
        {
            return -KeyWordRank_His_NewComparision.CompareUrl_Asc(info1, info2);
        }        
    }
}
