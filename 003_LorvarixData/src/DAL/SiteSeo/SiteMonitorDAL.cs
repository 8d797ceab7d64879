using System;
using System.Collections.Generic;
using System.Data;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.DAL.SiteSeo
{
    /// <summary>
    /// 网站收录监控: the sites whose index count (pages an engine holds of the site) is watched,
    /// table SiteMonitor of the "KeyWordMonitor" database.
    /// </summary>
    public class SiteMonitorDAL
    {
        private const string DBName = "KeyWordMonitor";

        private static void CreateTableIfNotExists()
        {
            DBHelper.ExecuteNonQuery(DBName, @"create table if not exists SiteMonitor(
Url NVARCHAR(200) PRIMARY KEY, BaiduIndex INT NOT NULL DEFAULT -1, UpdateTime DATETIME)");
        }

        public bool Add(string url)
        {
            CreateTableIfNotExists();
            return DBHelper.ExecuteNonQuery(DBName, "insert or ignore into SiteMonitor(Url) values(@Url)", new Parameters().Add("@Url", url));
        }

        /// <summary>The sites not looked up since the given time (or never).</summary>
        public List<string> GetDueList(DateTime checkedBefore)
        {
            CreateTableIfNotExists();
            var list = new List<string>();
            foreach (DataRow row in DBHelper.ExecuteDataTable(DBName, "select Url from SiteMonitor where UpdateTime is null or UpdateTime < @Before order by Url",
                new Parameters().Add("@Before", checkedBefore)).Rows)
            {
                list.Add(Convert.ToString(row["Url"]));
            }
            return list;
        }

        public bool SaveIndex(string url, int baiduIndex, DateTime time)
        {
            CreateTableIfNotExists();
            return DBHelper.ExecuteNonQuery(DBName, "update SiteMonitor set BaiduIndex=@Index, UpdateTime=@Time where Url=@Url",
                new Parameters().Add("@Index", baiduIndex).Add("@Time", time).Add("@Url", url));
        }

        /// <summary>The last index count found (-1: not yet looked up).</summary>
        public int GetIndex(string url)
        {
            CreateTableIfNotExists();
            object value = DBHelper.ExecuteScalar(DBName, "select BaiduIndex from SiteMonitor where Url=@Url", new Parameters().Add("@Url", url));
            return value == null ? -1 : Convert.ToInt32(value);
        }
    }
}
