/*
 * Keyword rank functions; PAGETITLE_KEYWORD is 0 and RANK is 1.
 */
namespace Lorvarix.Data.Model.KeyWordRank
{
    public enum KeywordRankFunType
    {
        PAGETITLE_KEYWORD,
        RANK
    }
}
