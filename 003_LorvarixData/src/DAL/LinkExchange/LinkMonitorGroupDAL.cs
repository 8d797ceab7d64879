/*
 * Stores the monitor groups as one list that is always written whole. BatUpdate deletes every row
 * and inserts the list again, giving each item an ID from its position. GetAllList reads the rows
 * in ID order, so they come back in the order they were last saved.
 */
using System.Collections.Generic;
using System.Data;
using Lorvarix.Data.Model.LinkExchange;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.DAL.LinkExchange
{
    /// <summary>
    /// 监控分组存储: table LinkMonitorGroup of the "LinkExchange" database. The dialogs edit the
    /// whole list and save it at once, in the order they show it.
    /// </summary>
    public class LinkMonitorGroupDAL
    {
        private const string DBName = "LinkExchange";

        private static void CreateTableIfNotExists()
        {
            DBHelper.ExecuteNonQuery(DBName, @"create table if not exists LinkMonitorGroup(
ID INTEGER PRIMARY KEY,
GroupCode NVARCHAR(50) NOT NULL UNIQUE,
GroupName NVARCHAR(100) NOT NULL,
GroupDescription NVARCHAR(500))");
        }

        /// <summary>All groups, in their saved order.</summary>
        public List<LinkMonitorGroupInfo> GetAllList()
        {
            CreateTableIfNotExists();
            var list = new List<LinkMonitorGroupInfo>();
            foreach (DataRow row in DBHelper.ExecuteDataTable(DBName, "select * from LinkMonitorGroup order by ID", new Parameters()).Rows)
            {
                // A null description comes back as "". BatUpdate also writes a null description as
                // "", so a null never round-trips.
                list.Add(new LinkMonitorGroupInfo
                {
                    ID = System.Convert.ToInt32(row["ID"]),
                    GroupCode = row["GroupCode"].ToString(),
                    GroupName = row["GroupName"].ToString(),
                    GroupDescription = row["GroupDescription"] == System.DBNull.Value ? "" : row["GroupDescription"].ToString()
                });
            }
            return list;
        }

        /// <summary>Replaces the stored groups by the list, in its order.</summary>
        public bool BatUpdate(List<LinkMonitorGroupInfo> list)
        {
            CreateTableIfNotExists();
            var statements = new List<KeyValuePair<string, Parameters>>
            {
                new KeyValuePair<string, Parameters>("delete from LinkMonitorGroup", new Parameters())
            };
            // IDs are the 1-based positions in the list: [X, Y, Z] is stored as 1, 2, 3, and any
            // ID the items already carry is ignored. GroupCode is UNIQUE, so two items with the
            // same code fail on insert.
            for (int i = 0; i < list.Count; i++)
            {
                statements.Add(new KeyValuePair<string, Parameters>(
                    "insert into LinkMonitorGroup(ID, GroupCode, GroupName, GroupDescription) values(@ID, @GroupCode, @GroupName, @GroupDescription)",
                    new Parameters().Add("@ID", i + 1).Add("@GroupCode", list[i].GroupCode).Add("@GroupName", list[i].GroupName).Add("@GroupDescription", list[i].GroupDescription ?? "")));
            }
            return DBHelper.ExecuteTransaction(DBName, statements);
        }
    }
}
