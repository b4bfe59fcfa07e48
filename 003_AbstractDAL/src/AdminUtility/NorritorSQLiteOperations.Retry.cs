using System;
using SQLite;

namespace AbstractDAL.AdminUtility
{
    public partial class NorritorSQLiteOperations
    {
        /// <summary>
        /// Each attempt opens a fresh connection through InitializeConnection.
        /// </summary>
        private static int Retry(Func<SQLiteConnection, int> write)
        {
            return SQLiteDatabase.Retry(InitializeConnection, write);
        }
    }
}
