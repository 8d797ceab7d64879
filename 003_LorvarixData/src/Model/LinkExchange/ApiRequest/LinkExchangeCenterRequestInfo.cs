namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 交换大厅查询[请求]: one page of other users' sites matching the filters.
    /// </summary>
    public class LinkExchangeCenterRequestInfo
    {
        /// <summary>Zero-based row offset.</summary>
        public int start { get; set; }

        public int size { get; set; }

        /// <summary>The asking user, whose own sites are left out.</summary>
        public string uid { get; set; }

        public bool ismy { get; set; }

        /// <summary>Site type IDs joined by ","; "" for all.</summary>
        public string sitetype { get; set; }

        public int category { get; set; }

        /// <summary>Page kind: "" for all.</summary>
        public string filter { get; set; }

        public int baiduweight { get; set; }

        public int googlepr { get; set; }

        public int so360weight { get; set; }

        public int area { get; set; }

        /// <summary>Found in the address, name or keywords.</summary>
        public string keyword { get; set; }

        /// <summary>The link hall's exported-links range (its 导出链接 boxes), the subject hall's price range; 0 for an open maximum.</summary>
        public int maxprice { get; set; }

        public int minprice { get; set; }

        /// <summary>PR range, 0 to 10.</summary>
        public int minweight { get; set; }

        public int maxweight { get; set; }

        public int linkcount { get; set; }

        public string siteproperty { get; set; }

        /// <summary>The own site the user would exchange from.</summary>
        public string domain { get; set; }

        /// <summary>Column to sort by.</summary>
        public string orderby { get; set; }

        public bool asc { get; set; }
    }
}
