/*
 * Keeps a single proxy setting as one row whose ID is fixed at 1. Save's "insert or replace"
 * overwrites that row each time, and GetProxyConfigInfo reads it back. The proxy type and the
 * credentials flag are stored as integers, and the reader turns them back into the enum and a
 * bool. ProxyConfigHelper wraps Save for callers that want a message on failure.
 */
using System;
using System.Data;
using Lorvarix.Data.Model;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.DAL
{
    /// <summary>
    /// 代理设置存储: one row in table ProxyConfig of the "LinkExchange" database.
    /// </summary>
    public class ProxyConfigDAL
    {
        private const string DBName = "LinkExchange";

        /// <summary>
        /// Both methods call this before touching the table, so either one can run first.
        /// </summary>
        public void CreateTableIfNotExists()
        {
            DBHelper.ExecuteNonQuery(DBName, @"create table if not exists ProxyConfig(
ID INT PRIMARY KEY,
ProxyType INT NOT NULL,
ProxyServerAddress NVARCHAR(200),
ProxyPort NVARCHAR(10),
IsProxyCredentials INT NOT NULL,
ProxyUserName NVARCHAR(100),
ProxyPassword NVARCHAR(100))");
        }

        /// <summary>The stored setting, or no proxy when none is stored; errMsg on a failure.</summary>
        public ProxyConfigInfo GetProxyConfigInfo(ref string errMsg)
        {
            // The object is made before the try, so a failed read still returns the default
            // setting, with only errMsg telling the caller. When no error occurs, errMsg is left
            // as the caller passed it.
            var info = new ProxyConfigInfo();
            try
            {
                CreateTableIfNotExists();
                DataTable table = DBHelper.ExecuteDataTable(DBName, "select * from ProxyConfig where ID=1", null);
                if (table.Rows.Count > 0)
                {
                    DataRow row = table.Rows[0];
                    // The stored integer is the one Save wrote from (int)info.ProxyType.
                    info.ProxyType = (ProxyType)Convert.ToInt32(row["ProxyType"]);
                    info.ProxyServerAddress = Convert.ToString(row["ProxyServerAddress"]);
                    info.ProxyPort = Convert.ToString(row["ProxyPort"]);
                    // Save writes 1 or 0, and any nonzero value reads back as true.
                    info.IsProxyCredentials = Convert.ToInt32(row["IsProxyCredentials"]) != 0;
                    info.ProxyUserName = Convert.ToString(row["ProxyUserName"]);
                    info.ProxyPassword = Convert.ToString(row["ProxyPassword"]);
                }
            }
            catch (Exception ex)
            {
                errMsg = "读取代理设置失败：" + ex.Message;
            }
            return info;
        }

        public bool Save(ProxyConfigInfo info)
        {
            CreateTableIfNotExists();
            // The literal ID 1 makes every save replace the same single row.
            return DBHelper.ExecuteNonQuery(DBName,
                "insert or replace into ProxyConfig(ID, ProxyType, ProxyServerAddress, ProxyPort, IsProxyCredentials, ProxyUserName, ProxyPassword) values(1, @ProxyType, @ProxyServerAddress, @ProxyPort, @IsProxyCredentials, @ProxyUserName, @ProxyPassword)",
                new Parameters()
                    .Add("@ProxyType", (int)info.ProxyType)
                    .Add("@ProxyServerAddress", info.ProxyServerAddress)
                    .Add("@ProxyPort", info.ProxyPort)
                    .Add("@IsProxyCredentials", info.IsProxyCredentials ? 1 : 0)
                    .Add("@ProxyUserName", info.ProxyUserName)
                    .Add("@ProxyPassword", info.ProxyPassword));
        }
    }

    public static class ProxyConfigHelper
    {
        /// <summary>Stores the setting; false with errMsg when it can't be stored.</summary>
        public static bool UpdateProxyConfig(ProxyConfigInfo info, ref string errMsg)
        {
            // A fresh DAL is made for each call, and Save creates the table if needed.
            if (new ProxyConfigDAL().Save(info))
            {
                return true;
            }
            // A fixed message is set, with no detail of why the save failed.
            errMsg = "保存代理设置失败";
            return false;
        }
    }
}
