/*
 * Keyword request kinds with implicit values; inserting a member before SHOULU or RANK_TOUTIAO
 * shifts their numbers.
 */
namespace Lorvarix.Data.Model.KeyWord
{
    public enum KeyWordRequestType
    {
        BAIDUINDEX,

        RANK_BAIDU,
        RANK_GOOGLE,
        RANK_SO360,
        RANK_SOGOU,
        RANK_MBAIDU,
        RANK_SM,

        SHOULU,
        RANK_TOUTIAO
    }
}
