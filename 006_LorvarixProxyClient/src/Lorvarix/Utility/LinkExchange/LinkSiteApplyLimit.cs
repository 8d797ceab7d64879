/*
 * Records each link application made from this client in a SQLite table and counts today's
 * records, either per own site or for super applications, so callers can hold them against daily
 * limits. Every method first creates the table if needed. The day of a record is the ApplyDate
 * text, written as yyyy-MM-dd from ApplyTime on insert. Counting compares it with the same text of
 * the local current date, and DeleteApplyInfo matches on it to give a quota back.
 */
using System;
using System.Collections.Generic;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.DBModel;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>
    /// 申请次数限制: the applications made from this client (table LinkSiteApplyLimit of the
    /// "LinkExchange" database), counted per day against the VIP limits.
    /// </summary>
    public static class LinkSiteApplyLimit
    {
        private const string DBName = "LinkExchange";

        private static void CreateTableIfNotExists()
        {
            DBHelper.ExecuteNonQuery(DBName, @"create table if not exists LinkSiteApplyLimit(
UserID NVARCHAR(50) NOT NULL,
SiteUrl NVARCHAR(200) NOT NULL,
OtherSiteUrl NVARCHAR(200) NOT NULL,
ApplyTime DATETIME NOT NULL,
ApplyDate NVARCHAR(10) NOT NULL,
SuperApply INT NOT NULL)");
        }

        /// <summary>
        /// The local current date as yyyy-MM-dd text, the same shape stored in ApplyDate, so the
        /// counts switch to a new day at local midnight.
        /// </summary>
        private static string Today
        {
            get { return DateTime.Now.ToString("yyyy-MM-dd"); }
        }

        /// <summary>Today's applications of the signed-in user from this own site.</summary>
        public static int GetCurDateApplyTimes(string siteUrl)
        {
            CreateTableIfNotExists();
            // Counts by the signed-in user's ID, so only rows inserted with that same UserID in
            // info are counted. A null siteUrl is matched as "", just as it is stored.
            return Convert.ToInt32(DBHelper.ExecuteScalar(DBName, "select count(*) from LinkSiteApplyLimit where UserID=@UserID and SiteUrl=@SiteUrl and ApplyDate=@ApplyDate",
                new Parameters().Add("@UserID", LoginInfo.CurrentUser.UserID).Add("@SiteUrl", siteUrl ?? "").Add("@ApplyDate", Today)));
        }

        /// <summary>Today's super applications of the signed-in user.</summary>
        public static int GetCurDateSuperApplyTimes()
        {
            CreateTableIfNotExists();
            return Convert.ToInt32(DBHelper.ExecuteScalar(DBName, "select count(*) from LinkSiteApplyLimit where UserID=@UserID and SuperApply=1 and ApplyDate=@ApplyDate",
                new Parameters().Add("@UserID", LoginInfo.CurrentUser.UserID).Add("@ApplyDate", Today)));
        }

        /// <summary>
        /// Goes through the batch path, so a single record is also written by ExecuteTransaction.
        /// </summary>
        public static bool InsertApplyInfo(LinkSiteApplyLimitInfo info)
        {
            return BatchInsertApplyInfo(new List<LinkSiteApplyLimitInfo> { info });
        }

        public static bool BatchInsertApplyInfo(List<LinkSiteApplyLimitInfo> list)
        {
            CreateTableIfNotExists();
            var statements = new List<KeyValuePair<string, Parameters>>();
            foreach (LinkSiteApplyLimitInfo info in list)
            {
                // SuperApply is stored as 1 or 0 so the super count can filter on 1. ApplyDate
                // comes from ApplyTime, not from the clock.
                statements.Add(new KeyValuePair<string, Parameters>(
                    "insert into LinkSiteApplyLimit(UserID, SiteUrl, OtherSiteUrl, ApplyTime, ApplyDate, SuperApply) values(@UserID, @SiteUrl, @OtherSiteUrl, @ApplyTime, @ApplyDate, @SuperApply)",
                    new Parameters().Add("@UserID", info.UserID).Add("@SiteUrl", info.SiteUrl ?? "").Add("@OtherSiteUrl", info.OtherSiteUrl ?? "")
                        .Add("@ApplyTime", info.ApplyTime).Add("@ApplyDate", info.ApplyTime.ToString("yyyy-MM-dd")).Add("@SuperApply", info.SuperApply ? 1 : 0)));
            }
            return DBHelper.ExecuteTransaction(DBName, statements);
        }

        /// <summary>
        /// Removes the record of a withdrawn application made that day, giving back its quota.
        /// </summary>
        public static bool DeleteApplyInfo(LinkSiteApplyLimitInfo info)
        {
            CreateTableIfNotExists();
            // Removes every row matching the user, both URLs and the day of info.ApplyTime, so the
            // record must carry the original application's day to be found.
            return DBHelper.ExecuteNonQuery(DBName, "delete from LinkSiteApplyLimit where UserID=@UserID and SiteUrl=@SiteUrl and OtherSiteUrl=@OtherSiteUrl and ApplyDate=@ApplyDate",
                new Parameters().Add("@UserID", info.UserID).Add("@SiteUrl", info.SiteUrl ?? "").Add("@OtherSiteUrl", info.OtherSiteUrl ?? "").Add("@ApplyDate", info.ApplyTime.ToString("yyyy-MM-dd")));
        }
    }
}
