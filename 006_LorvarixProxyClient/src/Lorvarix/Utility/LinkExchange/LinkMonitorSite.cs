/*
 * Stores each user's monitored link pairs in a SQLite table and reads them back as
 * LinkMonitorSiteInfo objects. Every public method first runs CreateTableIfNotExists, so the table
 * appears on first use and no setup call is needed. Reads go through Query, which maps rows with
 * Read. Inserts and updates bind their columns through Values, so both write the same set. Each
 * stored row carries its owner's UserID, and lookups, updates and deletes all filter on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>
    /// 监控的友情链接存储: table LinkMonitorSite of the "LinkExchange" database.
    /// </summary>
    public static class LinkMonitorSite
    {
        private const string DBName = "LinkExchange";

        /// <summary>
        /// The "if not exists" clause makes this a no-op once the table is there, which is why each
        /// public method can call it first. BR and ExportLink are NOT NULL with default 0, which
        /// Read relies on when converting them to int.
        /// </summary>
        private static void CreateTableIfNotExists()
        {
            DBHelper.ExecuteNonQuery(DBName, @"create table if not exists LinkMonitorSite(
ID INTEGER PRIMARY KEY AUTOINCREMENT,
UserID NVARCHAR(50) NOT NULL,
GroupCode NVARCHAR(50),
MySite NVARCHAR(200),
MyKeyword NVARCHAR(100),
OtherSite NVARCHAR(200),
OtherKeyword NVARCHAR(100),
BR INT NOT NULL DEFAULT 0,
Status NVARCHAR(50),
ExportLink INT NOT NULL DEFAULT 0,
UpdateTime DATETIME)");
        }

        /// <summary>
        /// Text columns holding NULL come back as "" through Convert.ToString. A NULL UpdateTime
        /// becomes DateTime.MinValue, and Values turns MinValue back into NULL, so a row read and
        /// saved again keeps an empty time.
        /// </summary>
        private static LinkMonitorSiteInfo Read(DataRow row)
        {
            return new LinkMonitorSiteInfo
            {
                ID = Convert.ToInt32(row["ID"]),
                UserID = Convert.ToString(row["UserID"]),
                GroupCode = Convert.ToString(row["GroupCode"]),
                MySite = Convert.ToString(row["MySite"]),
                MyKeyword = Convert.ToString(row["MyKeyword"]),
                OtherSite = Convert.ToString(row["OtherSite"]),
                OtherKeyword = Convert.ToString(row["OtherKeyword"]),
                BR = Convert.ToInt32(row["BR"]),
                Status = Convert.ToString(row["Status"]),
                ExportLink = Convert.ToInt32(row["ExportLink"]),
                UpdateTime = row["UpdateTime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["UpdateTime"])
            };
        }

        /// <summary>
        /// Makes sure the table exists, runs the select and maps every returned row with Read in
        /// the order the SQL gives; no rows give an empty list.
        /// </summary>
        private static List<LinkMonitorSiteInfo> Query(string sql, Parameters parameters)
        {
            CreateTableIfNotExists();
            var list = new List<LinkMonitorSiteInfo>();
            foreach (DataRow row in DBHelper.ExecuteDataTable(DBName, sql, parameters).Rows)
            {
                list.Add(Read(row));
            }
            return list;
        }

        /// <summary>
        /// One page of the user's monitored links, filtered by group and by text (any of the four
        /// fields containing it); total gets the count of all that match.
        /// </summary>
        public static List<LinkMonitorSiteInfo> GetMonitorSiteList(LinkMonitorRequestInfo request, ref int total)
        {
            CreateTableIfNotExists();
            string where = " where UserID=@UserID";
            var parameters = new Parameters().Add("@UserID", request.UserID);
            if (!string.IsNullOrEmpty(request.GroupCode) && request.GroupCode != "all")
            {
                where += " and GroupCode=@GroupCode";
                parameters.Add("@GroupCode", request.GroupCode);
            }
            // The search text is the first of the four request fields that is not null, trimmed;
            // an empty string there still wins and turns the filter off. Example: MySite null and
            // MyKeyword " seo " search all four columns for "%seo%".
            string text = (request.MySite ?? request.MyKeyword ?? request.OtherSite ?? request.OtherKeyword ?? "").Trim();
            if (text.Length > 0)
            {
                where += " and (MySite like @Text or MyKeyword like @Text or OtherSite like @Text or OtherKeyword like @Text)";
                parameters.Add("@Text", "%" + text + "%");
            }
            // total counts every matching row with the same where clause and parameters before
            // paging, so the caller can size its pager.
            total = Convert.ToInt32(DBHelper.ExecuteScalar(DBName, "select count(*) from LinkMonitorSite" + where, parameters));
            var page = new Parameters();
            page.AddRange(parameters);
            // A negative StartIndex becomes 0, and a PageSize of 0 or less becomes int.MaxValue,
            // i.e. every row. Example: StartIndex 20 and PageSize 10 return the 21st to 30th
            // matching rows in ID order.
            page.Add("@Start", Math.Max(0, request.StartIndex)).Add("@Size", request.PageSize > 0 ? request.PageSize : int.MaxValue);
            return Query("select * from LinkMonitorSite" + where + " order by ID limit @Size offset @Start", page);
        }

        /// <summary>The user's monitored links from one of their sites.</summary>
        public static List<LinkMonitorSiteInfo> GetMonitorSiteList(string mySite, string userId)
        {
            return Query("select * from LinkMonitorSite where UserID=@UserID and MySite=@MySite order by ID",
                new Parameters().Add("@UserID", userId).Add("@MySite", mySite));
        }

        /// <summary>
        /// Every item becomes one insert, and all of them go to ExecuteTransaction together. ID is
        /// left out so SQLite assigns it.
        /// </summary>
        public static bool BatchInsertMonitorSite(List<LinkMonitorSiteInfo> list)
        {
            CreateTableIfNotExists();
            var statements = new List<KeyValuePair<string, Parameters>>();
            foreach (LinkMonitorSiteInfo info in list)
            {
                statements.Add(new KeyValuePair<string, Parameters>(
                    "insert into LinkMonitorSite(UserID, GroupCode, MySite, MyKeyword, OtherSite, OtherKeyword, BR, Status, ExportLink, UpdateTime) values(@UserID, @GroupCode, @MySite, @MyKeyword, @OtherSite, @OtherKeyword, @BR, @Status, @ExportLink, @UpdateTime)",
                    Values(info)));
            }
            return DBHelper.ExecuteTransaction(DBName, statements);
        }

        /// <summary>
        /// Only the row with this ID that belongs to the given user changes. UserID is not in the
        /// set list, so a row never moves to another owner. An empty info.UserID falls back to the
        /// signed-in user through Values.
        /// </summary>
        public static bool UpdateMonitorSite(LinkMonitorSiteInfo info)
        {
            CreateTableIfNotExists();
            return DBHelper.ExecuteNonQuery(DBName,
                "update LinkMonitorSite set GroupCode=@GroupCode, MySite=@MySite, MyKeyword=@MyKeyword, OtherSite=@OtherSite, OtherKeyword=@OtherKeyword, BR=@BR, Status=@Status, ExportLink=@ExportLink, UpdateTime=@UpdateTime where ID=@ID and UserID=@UserID",
                Values(info).Add("@ID", info.ID));
        }

        /// <summary>Deletes the user's monitored links whose IDs are listed (comma separated).</summary>
        public static bool DelSite(string userId, string ids)
        {
            CreateTableIfNotExists();
            var statements = new List<KeyValuePair<string, Parameters>>();
            // Ids that are not integers are skipped, and empty entries are dropped. Example: "3,
            // x,,7" deletes rows 3 and 7.
            foreach (string id in (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int value;
                if (int.TryParse(id.Trim(), out value))
                {
                    statements.Add(new KeyValuePair<string, Parameters>("delete from LinkMonitorSite where ID=@ID and UserID=@UserID",
                        new Parameters().Add("@ID", value).Add("@UserID", userId)));
                }
            }
            // With no usable id, nothing is run and the result is false. Otherwise all deletes go
            // to the database in one ExecuteTransaction call.
            return statements.Count > 0 && DBHelper.ExecuteTransaction(DBName, statements);
        }

        /// <summary>
        /// Binds the columns shared by insert and update, turning null strings into "" and
        /// DateTime.MinValue into a NULL UpdateTime.
        /// </summary>
        private static Parameters Values(LinkMonitorSiteInfo info)
        {
            return new Parameters()
                // the dialogs leave the owner out: a link belongs to the signed-in user
                .Add("@UserID", string.IsNullOrEmpty(info.UserID) ? Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID : info.UserID)
                .Add("@GroupCode", info.GroupCode ?? "")
                .Add("@MySite", info.MySite ?? "")
                .Add("@MyKeyword", info.MyKeyword ?? "")
                .Add("@OtherSite", info.OtherSite ?? "")
                .Add("@OtherKeyword", info.OtherKeyword ?? "")
                .Add("@BR", info.BR)
                .Add("@Status", info.Status ?? "")
                .Add("@ExportLink", info.ExportLink)
                .Add("@UpdateTime", info.UpdateTime == DateTime.MinValue ? (object)null : info.UpdateTime);
        }
    }
}
