namespace Lorvarix.Data.Model.KeyWord
{
    /// <summary>关键词排名: where one page stands on a keyword's result page (1000: not there).</summary>
    public class KeyWordUrlRank
    {
        public string Url { get; set; }

        public short Rank { get; set; }
    }

    /// <summary>One ranked result row: whether it is an image result, its rank and its page.</summary>
    public class SearchEngineUrlRankInfo
    {
        public SearchEngineUrlRankInfo(string isImage, int rank, string url = "")
        {
            IsImage = isImage;
            Rank = rank;
            Url = url;
        }

        public string IsImage { get; set; }

        public int Rank { get; set; }

        public string Url { get; set; }
    }

    /// <summary>A page whose rank is looked for: its address, host and path.</summary>
    public class KeyWordRankUrlInfo
    {
        public string Url { get; set; }

        public string Host { get; set; }

        public string UrlPath { get; set; }

        /// <summary>The address is the site's home (no path).</summary>
        public bool IsMainDomain { get; set; }
    }
}
