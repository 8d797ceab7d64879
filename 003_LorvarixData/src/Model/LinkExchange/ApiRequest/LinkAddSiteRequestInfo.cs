namespace Lorvarix.Data.Model.LinkExchange.ApiRequest
{
    /// <summary>
    /// 添加/修改网站[请求]
    /// </summary>
    public class LinkAddSiteRequestInfo
    {
        public int user_id { get; set; }

        /// <summary>True adds the site, false edits it.</summary>
        public bool is_add { get; set; }

        public string site_url { get; set; }

        public string site_name { get; set; }

        /// <summary>Categories, one per line.</summary>
        public string site_cat_name { get; set; }

        /// <summary>Keywords for the links, comma separated.</summary>
        public string site_keywords { get; set; }

        public string site_intro { get; set; }

        public string sample_url { get; set; }

        /// <summary>Site type.</summary>
        public int cooperation_deposit { get; set; }

        /// <summary>Link type (0 for a page).</summary>
        public int site_property_flag { get; set; }

        /// <summary>1 own, 0 platform, -1 not said.</summary>
        public int site_property { get; set; }

        public int col { get; set; }

        public int cpm_min { get; set; }

        public int is_guest { get; set; }

        public int is_show_contact { get; set; }

        public string contact_name { get; set; }

        public string contact_qq { get; set; }

        public string contact_mobile { get; set; }

        public string good_ad_place { get; set; }

        public string no_good_ad_place { get; set; }
    }
}
