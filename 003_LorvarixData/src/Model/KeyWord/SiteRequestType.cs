/*
 * Site request kinds, numbered by position from 0; the four LorvarixWordsTop members run from 6 to
 * 9.
 */
using Lorvarix.Data.DAL;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.Model.KeyWord
{
    public enum SiteRequestType
    {
        LorvarixPriority,
        GooglePR,
        BackLink,
        OutLnk,
        IndexNum,
        Shoulu,
        LorvarixWordsTop10,
        LorvarixWordsTop20,
        LorvarixWordsTop30,
        LorvarixWordsTop50
    }
}
