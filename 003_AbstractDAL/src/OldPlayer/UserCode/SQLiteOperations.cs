/*
 * Static helpers for an SQLite connection and for writes, where InitializeConnection returns null
 * and ExecuteWrite returns 0 whatever the query and arguments.
 */
using SQLite;
using System.Collections.Generic;

namespace AbstractDAL.OldPlayer.UserCode
{
    public class SQLiteOperations
    {
        public static SQLiteConnection InitializeConnection()
        {
            return null;
        }

        public static int ExecuteWrite(string query, List<string> args)
        {
            return 0;
        }
    }
}
