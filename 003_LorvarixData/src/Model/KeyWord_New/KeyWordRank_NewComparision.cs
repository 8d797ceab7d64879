/*
 * Comparison methods for sorting keyword rank records, each shaped like Comparison<T> so it can be
 * passed to List<T>.Sort. Keyword and URL compare as text without regard to case. Every index and
 * rank field goes through one shared integer helper, which turns values below -1 positive before
 * subtracting. Each descending method returns the negated ascending result, so the two always
 * order the same pair oppositely.
 */
namespace Lorvarix.Data.Model.KeyWord_New
{
    public class KeyWordRank_NewComparision
    {
        public static int CompareKeyword_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            // A fresh CaseInsensitiveComparer folds case by the current thread culture. By its
            // documented rule a null keyword counts as smaller than any non-null one, so nulls
            // sort first in ascending order.
            return new System.Collections.CaseInsensitiveComparer().Compare(info1.KeyWord, info2.KeyWord);
        }


        public static int CompareKeyword_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            // Reversal by negation: a pair that compares as 3 in ascending order gives -3 here,
            // and ties stay 0.
            return -KeyWordRank_NewComparision.CompareKeyword_Asc(info1, info2);
        }


        public static int CompareUrl_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return new System.Collections.CaseInsensitiveComparer().Compare(info1.Url, info2.Url);
        }


        public static int CompareUrl_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -KeyWordRank_NewComparision.CompareUrl_Asc(info1, info2);
        }

        /// <summary>
        /// Only the sign of the result matters to a sort, so the helper's raw difference, such as
        /// 120 for 150 against 30, is returned unchanged.
        /// </summary>
        public static int CompareBaiduIndex_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.BaiduIndex, info2.BaiduIndex);
        }
        public static int CompareBaiduIndex_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareBaiduIndex_Asc(info1, info2);
        }

        public static int CompareBaiduIndex_PC_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.BaiduIndex_PC, info2.BaiduIndex_PC);
        }
        public static int CompareBaiduIndex_PC_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareBaiduIndex_PC_Asc(info1, info2);
        }

        public static int CompareBaiduIndex_Wise_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.BaiduIndex_Wise, info2.BaiduIndex_Wise);
        }
        public static int CompareBaiduIndex_Wise_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareBaiduIndex_Wise_Asc(info1, info2);
        }

        public static int CompareSoIndex_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.SoIndex, info2.SoIndex);
        }
        public static int CompareSoIndex_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareSoIndex_Asc(info1, info2);
        }

        public static int CompareBaiduRank_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.BaiduRank, info2.BaiduRank);
        }
        public static int CompareBaiduRank_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareBaiduRank_Asc(info1, info2);
        }

        public static int CompareMBaiduRank_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.MBaiduRank, info2.MBaiduRank);
        }
        public static int CompareMBaiduRank_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareMBaiduRank_Asc(info1, info2);
        }

        public static int CompareGoogleRank_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.GoogleRank, info2.GoogleRank);
        }
        public static int CompareGoogleRank_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareGoogleRank_Asc(info1, info2);
        }
        public static int CompareSo360Rank_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.So360Rank, info2.So360Rank);
        }
        public static int CompareSo360Rank_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareSo360Rank_Asc(info1, info2);
        }
        public static int CompareSogouRank_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.SogouRank, info2.SogouRank);
        }
        public static int CompareSogouRank_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareSogouRank_Asc(info1, info2);
        }
        public static int CompareSMRank_Asc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return Intergercomparison(info1.SMRank, info2.SMRank);
        }
        public static int CompareSMRank_Desc(KeyWordRank_NewInfo info1, KeyWordRank_NewInfo info2)
        {
            return -CompareSMRank_Asc(info1, info2);
        }

        /// <summary>
        /// Returns a - b after the folding below, so a positive result puts a after b in ascending
        /// order. Example: a = -5 and b = 3 give 5 - 3 = 2, so -5 sorts after 3; a = -1 and b = 2
        /// give -3, so -1 stays first.
        /// </summary>
        private static int Intergercomparison(int a, int b)
        {
            // Only values under -1 are folded. -1 and 0 keep their sign and still sort ahead of
            // every positive value.
            if (a < -1) a = -a;
            if (b < -1) b = -b;
            return a - b;
        }
    }
}
