/*
 * Runs SQL against SQLite files kept in one folder, one file per database name. Each call opens
 * its own connection, runs one command or one transaction, and closes it again, so no connection
 * is kept between calls. Parameters pairs become SqliteParameters. ExecuteNonQuery and
 * ExecuteTransaction log SqliteException and return false, while ExecuteScalar and
 * ExecuteDataTable let every error reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using WinCommon.Util;

namespace WinCommon.SQLiteDataAccess
{
    /// <summary>
    /// SQLite 数据库访问: each named database is the file "{name}.db" in DataDirectory, created
    /// on first use.
    /// </summary>
    public static class DBHelper
    {
        /// <summary>
        /// Resolved once, when the class is first used, to a Data folder beside the program.
        /// </summary>
        private static string dataDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>Folder of the database files (the program's Data folder by default).</summary>
        public static string DataDirectory
        {
            get { return dataDirectory; }
            // Takes effect on the next call, because every call builds its path and connection
            // afresh.
            set { dataDirectory = value; }
        }

        public static string GetDBFilePath(string dbName)
        {
            // For example, "main" gives "main.db" inside DataDirectory.
            return Path.Combine(DataDirectory, dbName + ".db");
        }

        private static SqliteConnection Open(string dbName)
        {
            // Creates the folder if it is missing and does nothing if it exists. Opening the
            // connection then creates the database file when it is absent.
            Directory.CreateDirectory(DataDirectory);
            var connection = new SqliteConnection("Data Source=" + GetDBFilePath(dbName) + ";Version=3;");
            connection.Open();
            return connection;
        }

        private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, Parameters parameters)
        {
            var command = new SqliteCommand(sql, connection);
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    // A null value is sent as DBNull.Value, which SQLite stores as NULL.
                    command.Parameters.Add(new SqliteParameter(p.Key, p.Value ?? DBNull.Value));
                }
            }
            return command;
        }

        /// <summary>The first column of the first row, or null when there is no row.</summary>
        public static object ExecuteScalar(string dbName, string sql)
        {
            return ExecuteScalar(dbName, sql, null);
        }

        public static object ExecuteScalar(string dbName, string sql, Parameters parameters)
        {
            using (SqliteConnection connection = Open(dbName))
            using (SqliteCommand command = CreateCommand(connection, sql, parameters))
            {
                // Returns null when there is no row, and DBNull.Value when the first column of the
                // first row is NULL.
                return command.ExecuteScalar();
            }
        }

        /// <summary>True when the statement ran; an error is logged and gives false.</summary>
        public static bool ExecuteNonQuery(string dbName, string sql)
        {
            return ExecuteNonQuery(dbName, sql, null);
        }

        public static bool ExecuteNonQuery(string dbName, string sql, Parameters parameters)
        {
            // Only SqliteException is caught; an error while creating the folder, for example,
            // still reaches the caller.
            try
            {
                using (SqliteConnection connection = Open(dbName))
                using (SqliteCommand command = CreateCommand(connection, sql, parameters))
                {
                    // The affected-row count is discarded, so an UPDATE that matches no rows still
                    // returns true.
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (SqliteException ex)
            {
                LogHelper.Warn("SQLite " + dbName + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>Runs the statements in one transaction; false and no change when one fails.</summary>
        public static bool ExecuteTransaction(string dbName, IList<KeyValuePair<string, Parameters>> statements)
        {
            using (SqliteConnection connection = Open(dbName))
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    // An empty list commits an empty transaction and returns true.
                    foreach (KeyValuePair<string, Parameters> statement in statements)
                    {
                        using (SqliteCommand command = CreateCommand(connection, statement.Key, statement.Value))
                        {
                            // Every command must be enlisted in the connection's transaction
                            // before it runs.
                            command.Transaction = transaction;
                            command.ExecuteNonQuery();
                        }
                    }
                    // Commits only after every statement has run. A SqliteException in any of them
                    // goes to Rollback, which also undoes the statements before it.
                    transaction.Commit();
                    return true;
                }
                catch (SqliteException ex)
                {
                    transaction.Rollback();
                    LogHelper.Warn("SQLite " + dbName + ": " + ex.Message);
                    return false;
                }
            }
        }

        public static DataTable ExecuteDataTable(string dbName, string sql, Parameters parameters)
        {
            using (SqliteConnection connection = Open(dbName))
            using (SqliteCommand command = CreateCommand(connection, sql, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                var table = new DataTable();
                // Load reads every row before the connection is closed, so the returned table
                // stays usable afterwards.
                table.Load(reader);
                return table;
            }
        }

        /// <summary>Whether a table of that name exists.</summary>
        public static bool TableExists(string dbName, string tableName)
        {
            // The name is matched exactly against sqlite_master, which is case-sensitive, so it
            // must be spelled as the table was created.
            object result = ExecuteScalar(dbName, "select 1 from sqlite_master where type='table' and name=@name", new Parameters().Add("@name", tableName));
            // ExecuteScalar gives null when no row matches, so a non-null result means the table
            // exists.
            return result != null && result != DBNull.Value;
        }
    }
}
