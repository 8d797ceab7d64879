/*
 * Declares the search sources, search modes, proxy choices and word-source codes for long-tail
 * word work. Only WordsSourceEnum sets explicit values, and it stores them as short; the other
 * three number members by position from 0. The ProxyType here differs from
 * Lorvarix.Data.Model.ProxyType, which gives None -1 and HttpProxy 0, so code that imports both
 * namespaces must qualify the name.
 */
namespace Lorvarix.Data.Model.Feidalu
{
    /// <summary>
    /// Values are implicit, for example Baidu 0 and So360 1, so inserting a member renumbers
    /// everything after it.
    /// </summary>
    public enum LongTailWordSearchItem
    {
        Baidu,
        So360,
        Sogou,
        Google,
        Bing,
        Yahoo_Jan,
        Baidu_Suggest_Page,
        Baidu_Suggest_Zhidao,
        Baidu_Suggest_MP3,
        Baidu_Suggest_Image,
        Baidu_Suggest_News,
        Baidu_Suggest_Video,
        Baidu_Suggest_Baike,
        Baidu_Suggest_Wenku,
        JinDong,
        Dangdang,
        Paipai,
        Amazon,
        Alibaba,
        Taobao,
        Google_US,
        Google_Aus,
        Google_De,
        Google_Fran,
        Google_Cana,
        Weibo,
        Youku,
        Chinaz,
        ChinazCiku,
        BaiduIndex,
        LorvarixLongTail,
        MBaidu,
        ShengMa,
        ShengMa_LX,
        MBaidu_Suggest,
        MHaosou_Suggest,
        Baidu_Suggest_JY,
        BaiduImage,
        So_Suggest,
        Sogou_Suggest,
        Toutiao_Suggest
    }

    public enum LongtailWordSearchTypeEnum
    {
        Word,
        Index,
        WordAndIndex,
        MBaiduSiteApp
    }

    public enum ProxyType
    {
        None,
        IEProxy,
        HttpProxy
    }

    /// <summary>
    /// Codes mostly fall into blocks per source family, for example Baidu 30 through BaiduBaike 38
    /// and Google 90 through GoogleCA 95. The gaps mean the values cannot serve as array indexes or
    /// be walked by counting.
    /// </summary>
    public enum WordsSourceEnum : short
    {
        /// <summary>
        /// None is -1, so default(WordsSourceEnum) is LorvarixWords (0), not None.
        /// </summary>
        None = -1,
        LorvarixWords = 0,
        UserSubmit = 1,
        EmployeeSubmit = 2,
        Feidalu = 10,
        Chinaz = 11,
        Jinhua = 12,
        BaiduTop = 21,
        BaiduShangqing = 22,
        Baidu = 30,
        BaiduDropdown = 31,
        BaiduNews = 32,
        BaiduVideo = 33,
        BaiduMusic = 34,
        BaiduWenku = 35,
        BaiduPic = 36,
        BaiduZhidao = 37,
        BaiduBaike = 38,
        BaiduPageWords = 40,
        LorvarixSEO = 50,
        MBaidu = 60,
        MBaiduDropdown = 61,
        BaiduJY = 62,
        Hao360 = 70,
        MHao360Dropdown = 71,
        Sogou = 80,
        Google = 90,
        GoogleUS = 91,
        GoogleAU = 92,
        GoogleDE = 93,
        GoogleFR = 94,
        GoogleCA = 95,
        Bing = 100,
        YahooJP = 110,
        ShenMa = 120,
        ShenMaDropdown = 121,
        Jindong = 201,
        Dangdang = 202,
        Paipai = 203,
        Amazon = 204,
        Alibaba = 205,
        Taobao = 206,
        Weibo = 207,
        Youku = 208
    }
}
