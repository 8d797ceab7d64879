using R4e7qNdGerUJ71XUs8Q;

namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// 常量: the names of the main window's six tab buttons, as its designer names them (through
    /// the program's string table), in the order of the tabs: the hall, three exchange lists
    /// (LnkList), my sites, the link monitor; and the other keys the window reads.
    /// </summary>
    public static class ConstKey
    {
        public static readonly string FUNCTION_TAB_1 = u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(288);
        public static readonly string FUNCTION_TAB_2 = u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(0);
        public static readonly string FUNCTION_TAB_3 = u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(22);
        public static readonly string FUNCTION_TAB_4 = u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(44);
        public static readonly string FUNCTION_TAB_5 = u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(312);
        public static readonly string FUNCTION_TAB_6 = u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(328);

        /// <summary>The title-bar button that opens the main menu (added by SetMainSkin).</summary>
        public const string SYS_BUTTON_MENU = "btnSysUpdate";

        /// <summary>The ad service's places: text links, and the pictures under the window.</summary>
        public const string ARTICLE_CLIENT_AD = "client";
        public const string ARTICLE_BOTTOM_AD = "bottom";
        public const string ERROR_MSG_OF_CLIENTAD = "LoadClientAd: ";

        /// <summary>The "my sites" tab.</summary>
        public static readonly string FUNCTION_TAB_MYSITE = FUNCTION_TAB_5;
    }
}
