/*
 * Caches two lists read from the service, site types and link types, in one SQLite table. Each row
 * is keyed by a Kind text together with its ID. The public methods only pick the Kind and hand it
 * to GetList or Replace. Replace swaps all rows of one kind at once, and GetList reads them back
 * in ID order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.DAL.LinkExchange
{
    /// <summary>
    /// 基础数据缓存: the site types and link types last read from the service (table LinkBaseInfo
    /// of the "LinkExchange" database).
    /// </summary>
    public class LinkBaseInfoDAL
    {
        private const string DBName = "LinkExchange";
        private const string SiteType = "SiteType";
        private const string LinkType = "LinkType";

        /// <summary>
        /// The table is made here and not in GetList or Replace. Those are only reached through
        /// instance methods, so the constructor has always run before them.
        /// </summary>
        public LinkBaseInfoDAL()
        {
            DBHelper.ExecuteNonQuery(DBName, "create table if not exists LinkBaseInfo(Kind NVARCHAR(20) NOT NULL, ID INT NOT NULL, Name NVARCHAR(100), PRIMARY KEY (Kind, ID))");
        }

        public List<LinkBaseResponseInfo> GetLinkSiteTypeList()
        {
            return GetList(SiteType);
        }

        public List<LinkBaseResponseInfo> GetLinkTypeList()
        {
            return GetList(LinkType);
        }

        /// <summary>Replaces the cached site types.</summary>
        public bool BatUpdateSiteType(List<LinkBaseResponseInfo> list)
        {
            return Replace(SiteType, list);
        }

        /// <summary>Replaces the cached link types.</summary>
        public bool BatUpdateLinkType(List<LinkBaseResponseInfo> list)
        {
            return Replace(LinkType, list);
        }

        private static List<LinkBaseResponseInfo> GetList(string kind)
        {
            var list = new List<LinkBaseResponseInfo>();
            DataTable table = DBHelper.ExecuteDataTable(DBName, "select ID, Name from LinkBaseInfo where Kind=@Kind order by ID", new Parameters().Add("@Kind", kind));
            foreach (DataRow row in table.Rows)
            {
                // A null Name in the table comes back as an empty string, because Convert.ToString
                // turns DBNull into "".
                list.Add(new LinkBaseResponseInfo { ID = Convert.ToInt32(row["ID"]), Name = Convert.ToString(row["Name"]) });
            }
            return list;
        }

        /// <summary>
        /// The delete goes first, so types missing from the new list disappear, and an empty list
        /// leaves that kind with no rows. With "insert or replace", a repeated ID in the list keeps
        /// its last Name, so (1,"A"),(1,"B") stores only (1,"B").
        /// </summary>
        private static bool Replace(string kind, List<LinkBaseResponseInfo> list)
        {
            var statements = new List<KeyValuePair<string, Parameters>>
            {
                new KeyValuePair<string, Parameters>("delete from LinkBaseInfo where Kind=@Kind", new Parameters().Add("@Kind", kind))
            };
            foreach (LinkBaseResponseInfo item in list)
            {
                statements.Add(new KeyValuePair<string, Parameters>("insert or replace into LinkBaseInfo(Kind, ID, Name) values(@Kind, @ID, @Name)",
                    new Parameters().Add("@Kind", kind).Add("@ID", item.ID).Add("@Name", item.Name)));
            }
            return DBHelper.ExecuteTransaction(DBName, statements);
        }
    }
}
