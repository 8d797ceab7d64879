using System;

namespace Lorvarix.Data.Model.KeyWord_New
{
    /// <summary>
    /// 关键词排名: a keyword watched for one page (Url), with its rank on each engine (1000: not
    /// in the results) and the engines' index numbers, as last looked up.
    /// </summary>
    public class KeyWordRank_NewInfo
    {
        public int ID { get; set; }

        public string KeyWord { get; set; }

        public string Url { get; set; }

        public int BaiduRank { get; set; }

        public int MBaiduRank { get; set; }

        public int GoogleRank { get; set; }

        public int So360Rank { get; set; }

        public int SogouRank { get; set; }

        public int SMRank { get; set; }

        public int BaiduIndex { get; set; }

        public int BaiduIndex_PC { get; set; }

        public int BaiduIndex_Wise { get; set; }

        public int SoIndex { get; set; }

        public DateTime UpdateTime { get; set; }
    }

    /// <summary>One earlier lookup of a watched keyword.</summary>
    public class KeyWordRank_His_NewInfo
    {
        public int KeyWordID { get; set; }

        public string KeyWord { get; set; }

        public string Url { get; set; }

        public int BaiduRank { get; set; }

        public DateTime CrawlTime { get; set; }
    }
}
