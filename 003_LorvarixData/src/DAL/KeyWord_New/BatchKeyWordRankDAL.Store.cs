/*
 * Keeps watched keywords and their Baidu rank lookups in two SQLite tables through DBHelper. Each
 * public method first calls CreateTableIfNotExists, so any of them can be the first call made.
 * GetDueList picks the keywords to look up. SaveRank writes the result back to the keyword and
 * adds a history row, which moves the keyword out of the due list until the cutoff passes its new
 * time. GetHistory reads those rows back and DeleteHistoryBefore trims them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Lorvarix.Data.Model.KeyWord_New;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.DAL.KeyWord_New
{
    /// <summary>
    /// 关键词排名存储: the watched keywords (table KeyWordRank) and each lookup's rank (table
    /// KeyWordRank_His) in the "KeyWordMonitor" database.
    /// </summary>
    public partial class BatchKeyWordRankDAL
    {
        private const string DBName = "KeyWordMonitor";

        /// <summary>
        /// "if not exists" makes this a no-op after the first call. KeyWordRank_His has no key, so
        /// every SaveRank adds a row, even for a repeated time.
        /// </summary>
        private static void CreateTableIfNotExists()
        {
            DBHelper.ExecuteNonQuery(DBName, @"create table if not exists KeyWordRank(
ID INTEGER PRIMARY KEY AUTOINCREMENT, KeyWord NVARCHAR(100) NOT NULL, Url NVARCHAR(200) NOT NULL,
BaiduRank INT NOT NULL DEFAULT 0, UpdateTime DATETIME)");
            DBHelper.ExecuteNonQuery(DBName, @"create table if not exists KeyWordRank_His(
KeyWordID INT NOT NULL, KeyWord NVARCHAR(100), Url NVARCHAR(200), BaiduRank INT NOT NULL, CrawlTime DATETIME NOT NULL)");
        }

        /// <summary>
        /// The new row takes BaiduRank 0 and a null UpdateTime, so it is due at once for GetDueList
        /// whatever cutoff is passed.
        /// </summary>
        public bool Add(string keyWord, string url)
        {
            CreateTableIfNotExists();
            return DBHelper.ExecuteNonQuery(DBName, "insert into KeyWordRank(KeyWord, Url) values(@KeyWord, @Url)",
                new Parameters().Add("@KeyWord", keyWord).Add("@Url", url));
        }

        /// <summary>The keywords not looked up since the given time (or never).</summary>
        public List<KeyWordRank_NewInfo> GetDueList(DateTime checkedBefore)
        {
            CreateTableIfNotExists();
            var list = new List<KeyWordRank_NewInfo>();
            // A null UpdateTime counts as due. Rows come back in ID order, which is the order they
            // were added.
            foreach (DataRow row in DBHelper.ExecuteDataTable(DBName, "select * from KeyWordRank where UpdateTime is null or UpdateTime < @Before order by ID",
                new Parameters().Add("@Before", checkedBefore)).Rows)
            {
                // A keyword never looked up gets DateTime.MinValue as its UpdateTime, because the
                // column holds null.
                list.Add(new KeyWordRank_NewInfo
                {
                    ID = Convert.ToInt32(row["ID"]),
                    KeyWord = Convert.ToString(row["KeyWord"]),
                    Url = Convert.ToString(row["Url"]),
                    BaiduRank = Convert.ToInt32(row["BaiduRank"]),
                    UpdateTime = row["UpdateTime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["UpdateTime"])
                });
            }
            return list;
        }

        /// <summary>Keeps a lookup's rank on the keyword and in its history.</summary>
        public bool SaveRank(KeyWordRank_NewInfo info, DateTime crawlTime)
        {
            CreateTableIfNotExists();
            // Both statements get the same crawlTime, so the history row's CrawlTime matches the
            // keyword's new UpdateTime, and the next GetDueList leaves the keyword out until its
            // cutoff is later than that time. The bool from DBHelper.ExecuteTransaction is
            // returned as is.
            return DBHelper.ExecuteTransaction(DBName, new List<KeyValuePair<string, Parameters>>
            {
                new KeyValuePair<string, Parameters>("update KeyWordRank set BaiduRank=@Rank, UpdateTime=@Time where ID=@ID",
                    new Parameters().Add("@Rank", info.BaiduRank).Add("@Time", crawlTime).Add("@ID", info.ID)),
                new KeyValuePair<string, Parameters>("insert into KeyWordRank_His(KeyWordID, KeyWord, Url, BaiduRank, CrawlTime) values(@ID, @KeyWord, @Url, @Rank, @Time)",
                    new Parameters().Add("@ID", info.ID).Add("@KeyWord", info.KeyWord).Add("@Url", info.Url).Add("@Rank", info.BaiduRank).Add("@Time", crawlTime))
            });
        }

        public List<KeyWordRank_His_NewInfo> GetHistory(int keyWordId)
        {
            CreateTableIfNotExists();
            var list = new List<KeyWordRank_His_NewInfo>();
            // Rows come back oldest first. KeyWordID is filled from the argument, and every
            // returned row matches it because of the where clause.
            foreach (DataRow row in DBHelper.ExecuteDataTable(DBName, "select * from KeyWordRank_His where KeyWordID=@ID order by CrawlTime",
                new Parameters().Add("@ID", keyWordId)).Rows)
            {
                list.Add(new KeyWordRank_His_NewInfo
                {
                    KeyWordID = keyWordId,
                    KeyWord = Convert.ToString(row["KeyWord"]),
                    Url = Convert.ToString(row["Url"]),
                    BaiduRank = Convert.ToInt32(row["BaiduRank"]),
                    CrawlTime = Convert.ToDateTime(row["CrawlTime"])
                });
            }
            return list;
        }

        /// <summary>Drops the history older than the given time.</summary>
        public bool DeleteHistoryBefore(DateTime before)
        {
            CreateTableIfNotExists();
            // The comparison is strict, so a row whose CrawlTime equals before is kept.
            return DBHelper.ExecuteNonQuery(DBName, "delete from KeyWordRank_His where CrawlTime < @Before", new Parameters().Add("@Before", before));
        }
    }
}
