/*
 * Keeps one row per user in the LinkSiteUpdateLimit table of the LinkExchange SQLite database,
 * holding a site URL, the day the row was written and an UpdateTimes counter.
 * CreateTableIfNotExists and AddNotExistsColumns prepare the schema by querying sqlite_master.
 * Insert replaces a user's row with one dated today, and Del, GetCurDateUpdateTimes and
 * GetUpdateInterval remove or read that row. Dates are written and compared as "yyyy-MM-dd" text,
 * so the today-based queries match only rows written on the current local date.
 */
using System;
using System.Linq;

using WinCommon.SQLiteDataAccess;
using WinCommon.Util;
using Lorvarix.Data.Model;
using Lorvarix.Data.DataUtil;

namespace Lorvarix.Data.DAL.LinkExchange
{
    public class LinkSiteUpdateLimitDAL
    {
        public void CreateTableIfNotExists()
        {
            try
            {
                string cmdText = "select 1 from sqlite_master where type='table' and name='{0}'";
                
                object result = DBHelper.ExecuteScalar("LinkExchange", string.Format(cmdText, "LinkSiteUpdateLimit"));
                // A null or DBNull result means no table of that name exists yet. Any error during
                // the check or the create is logged as a warning and swallowed, so callers get no
                // signal of failure.
                if (result == null || result == DBNull.Value)
                {
                    cmdText = @"CREATE TABLE {0}(
UserID NVARCHAR(50) NOT NULL,
LastUpdateTime DATETIME NOT NULL,
SiteUrl NVARCHAR(200) NOT NULL,
UpdateTimes INT NOT NULL,
PRIMARY KEY (UserID)
)";
                    cmdText = string.Format(cmdText, "LinkSiteUpdateLimit");
                    DBHelper.ExecuteNonQuery("LinkExchange", cmdText);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Warn("创建LinkSite表时发生错误: " + ex.Message);
            }
        }

        public void AddNotExistsColumns()
        {
            string cmdText = "select 1 from sqlite_master where type='table' and name='{0}' and sql like '%{1}%'";

            object result = DBHelper.ExecuteScalar("LinkExchange", string.Format(cmdText, "LinkSiteUpdateLimit", "UpdateTimes"));
            // The test is a LIKE match on the table's stored CREATE text, so any occurrence of
            // "UpdateTimes" in it counts as present. Existing rows get 0 from the column default.
            // There is no try/catch here, so errors reach the caller, and the table must already
            // exist for the ALTER to run.
            if (result == null || result == DBNull.Value)
            {
                DBHelper.ExecuteNonQuery("LinkExchange", string.Format("alter table {0} add {1} {2} default ({3})", "LinkSiteUpdateLimit", "UpdateTimes", "INT", 0));
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="siteUrl"></param>
        /// <returns></returns>
        public bool Insert(string userID, string siteUrl)
        {
            // A null user ID returns false before anything is deleted or inserted.
            if (userID == null)
            {
                return false;
            }
            else
            {
                // Removes any earlier entry for this user first, so that repeated calls
                // leave a single entry.
                DBHelper.ExecuteNonQuery("LinkExchange", "delete from LinkSiteUpdateLimit where UserID=@UserID",
                                        new Parameters().Add("@UserID", userID));
            }

            // Format arguments {2}, {3} and {4} fill UserID, LastUpdateTime and SiteUrl, and
            // UpdateTimes starts at 0. The date has no time part, so SQLite reads it as midnight
            // of today.
            string cmdText = string.Format("insert into {0}(UserID,LastUpdateTime,SiteUrl,UpdateTimes) values('{2}','{3}','{4}',0)",
                 "LinkSiteUpdateLimit", LoginInfo.CurrentUser.UserID, SqlValueHelper.GetLegalValue(userID), DateTime.Now.ToString("yyyy-MM-dd"), SqlValueHelper.GetLegalValue(siteUrl));

            return DBHelper.ExecuteNonQuery("LinkExchange", cmdText);
        }
                
        public bool Del(string userID)
        {
            string cmdText;
            try
            {
                if (userID == null)
                {
                    return false;
                }

                // Matches both the user ID and today's date text, so a row written on an earlier
                // day is left in place. Returns false on null input or on any exception.
                cmdText = string.Format("delete from {0} where UserID='{1}' and LastUpdateTime='{3}'",
                                        "LinkSiteUpdateLimit", SqlValueHelper.GetLegalValue(userID), LoginInfo.CurrentUser.UserID, DateTime.Now.ToString("yyyy-MM-dd"));
                return DBHelper.ExecuteNonQuery("LinkExchange", cmdText);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public int GetCurDateUpdateTimes(string userID)
        {
            // Counts rows rather than reading the UpdateTimes column. With UserID as the table's
            // primary key, the result is 0 or 1.
            string cmdText = string.Format("select COUNT(*) FROM {0} WHERE UserID='{1}' and LastUpdateTime='{3}'",
                                        "LinkSiteUpdateLimit", SqlValueHelper.GetLegalValue(userID), LoginInfo.CurrentUser.UserID, DateTime.Now.ToString("yyyy-MM-dd"));

            object count = DBHelper.ExecuteScalar("LinkExchange", cmdText);
            return Convert.ToInt32(count);
        }

        public string GetUpdateInterval(string userID, string siteUrl)
        {
            // The hours since the site's last update; the table keeps the date, not an interval.
            string cmdText = string.Format("select (julianday('now','localtime')-julianday(LastUpdateTime))*24 from {0} where UserID='{1}' and SiteUrl='{3}'",
                                        "LinkSiteUpdateLimit", SqlValueHelper.GetLegalValue(userID), LoginInfo.CurrentUser.UserID, SqlValueHelper.GetLegalValue(siteUrl));

            // julianday of a stored "yyyy-MM-dd" value is that day's midnight. For example, a row
            // dated today read at 06:00 local time gives 0.25 days × 24 = 6 hours. When no row
            // matches, ExecuteScalar yields null and the method returns "".
            object interval = DBHelper.ExecuteScalar("LinkExchange", cmdText);
            if (interval != null)
            {
                return interval.ToString();
            }

            return "";
        }
    }
}
