using System;
using SQLite;

namespace AbstractDAL.AdminUtility.Sql
{
    public partial class SqliteOperations
    {
        /// <summary>
        /// Same rules as SQLiteDatabase.Retry, applied to this instance's own database.
        /// </summary>
        private int Retry(Func<SQLiteConnection, int> write)
        {
            return SQLiteDatabase.Retry(InitializeConnection, write);
        }
    }
}
