using System.Collections.Generic;
using AbstractDAL.AdminUtility.Sql;
using SQLite;

namespace AbstractDAL.AdminUtility
{
    /// <summary>
    /// The administrator's database (Constants.AdminDbPath), which holds tbluser.
    /// </summary>
    public class AdminSQLiteOperations
    {
        /// <summary>
        /// One instance bound to AdminDbPath serves every caller in the process. It is built when
        /// the class is first used.
        /// </summary>
        private static readonly SqliteOperations operations = new SqliteOperations(Constants.AdminDbPath);

        public static SQLiteConnection InitializeConnection()
        {
            return operations.InitializeConnection();
        }

        public static int ExecuteWrite(string query, List<string> args)
        {
            return operations.ExecuteWrite(query, args);
        }
    }
}
