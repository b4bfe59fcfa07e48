using System;
using System.Collections.Generic;
using SQLite;
using Newtonsoft.Json;

namespace AbstractDAL.AdminUtility.Sql
{
    public partial class SqliteOperations
    {
        string _dbPath;
        /// <summary>
        /// Only stores the database file path; nothing is opened until InitializeConnection.
        /// </summary>
        public SqliteOperations(string dbPath)
        {
            _dbPath = dbPath;
        }
        public SQLiteConnection InitializeConnection()
        {
            try
            {
                SQLiteConnection conn = SQLiteDatabase.Open(_dbPath);
                // Uses the same 60-second lock wait and WAL mode as the Norritor connection; opening
                // the database makes its tables from Schema.sql.
                conn.BusyTimeout = TimeSpan.FromSeconds(60);
                conn.ExecuteScalar<string>("PRAGMA journal_mode=WAL;");
                return conn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int ExecuteWrite(string query, List<string> args)
        {
            return Retry(c =>
            {
                return c.Execute(query, args.ToArray());
            });
        }
    }
}
