using System;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.DAL.Common
{
    /// <summary>
    /// VIP 过期提醒: an expired VIP is pointed out once a day per user (table VipExpireAlert of
    /// the "LinkExchange" database).
    /// </summary>
    public static class VipExpireAlert
    {
        private const string DBName = "LinkExchange";

        /// <summary>True the first time it is asked on a day for the user; it records that day.</summary>
        public static bool IsNeedAlert(string userId)
        {
            DBHelper.ExecuteNonQuery(DBName, "create table if not exists VipExpireAlert(UserID NVARCHAR(50) PRIMARY KEY, AlertDate NVARCHAR(10))");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            object last = DBHelper.ExecuteScalar(DBName, "select AlertDate from VipExpireAlert where UserID=@UserID", new Parameters().Add("@UserID", userId));
            if (last != null && last != DBNull.Value && (string)last == today)
            {
                return false;
            }
            DBHelper.ExecuteNonQuery(DBName, "insert or replace into VipExpireAlert(UserID, AlertDate) values(@UserID, @AlertDate)",
                new Parameters().Add("@UserID", userId).Add("@AlertDate", today));
            return true;
        }
    }
}
