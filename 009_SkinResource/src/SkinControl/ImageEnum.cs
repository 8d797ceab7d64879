namespace SkinResource.SkinControl
{
    /// <summary>
    /// Members have no explicit values, so each takes its position as its int value, counting up
    /// from None at 0. Inserting, removing or reordering a member shifts the value of every member
    /// after it.
    /// </summary>
    public enum ImageEnum
    {
        /// <summary>
        /// None is 0, the enum's default, so an unassigned field or default(ImageEnum) holds None.
        /// </summary>
        None,
        keyword,
        shoulu,
        sitesearch,
        weblog_anl,
        /// <summary>
        /// ToString and Enum.Parse use each name exactly as spelled, so mixed case and underscores
        /// matter; Parse is case-sensitive unless told otherwise.
        /// </summary>
        keywordIndex,
        domain,
        sitemonitor,
        siteall,
        keywordrank,
        toolbox_seo_sitemonitor,
        toolbox_seo_linkche,
        toolbox_baidu_realurl,
        toolbox_baidu_ping,
        toolbox_seo_simulatespider,
        toolbox_seo_robotscheck,
        toolbox_seo_keywordanal,
        toolbox_seo_density,
        toolbox_seo_robotsmaker,
        toolbox_seo_httpstatus,
        toolbox_endecode_md5,
        toolbox_endecode_hash,
        toolbox_endecode_url,
        toolbox_endecode_qrcode,
        toolbox_endecode_convert,
        toolbox_endecode_escape,
        toolbox_endecode_xunlei,
        toolbox_codeconvert_unicode,
        toolbox_codeconvert_utf8,
        toolbox_codeconvert_hanzhipingyin,
        toolbox_codeconvert_unixtime,
        toolbox_codeconvert_urlendecode,
        toolbox_codeconvert_ascii,
        toolbox_codeconvert_simtrad,
        toolbox_baidu_url,
        baidurk,
        sitecheck,
        sitemap,
        toolbox_keyword_url,
        exchange_link,
        keyword_rank_new,
        toolbox_baidu_url_push,
        toolbox_seo_httpstatus_new,
        relatedword,
        articlecheck,
        topkeyword,
        biddingword,
        domain_tool,
        searchrank,
        keyworddetection,
        /// <summary>
        /// demandmap, the last member, is 50. A member appended after it gets 51 and leaves all
        /// existing values unchanged.
        /// </summary>
        demandmap
    }
}
