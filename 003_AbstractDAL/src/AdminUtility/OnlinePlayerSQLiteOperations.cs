/*
 * Supplies the connection used by the lecture, category, class and course DAL classes, opened on
 * AppData/onlineplayer.db under the application's base directory. It also offers a one-statement
 * write helper with string arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class OnlinePlayerSQLiteOperations
    {
        public static SQLite.SQLiteConnection InitializeConnection()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData/onlineplayer.db");
            return SQLiteDatabase.Open(path);
        }

        public static int ExecuteWrite(string query, List<string> args)
        {
            try
            {
                using (var c = InitializeConnection())
                {
                    // When args is null, the query runs with no bound parameters.
                    return c.Execute(query, (args ?? new List<string>()).ToArray());
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex);
            }
            // Any exception, including a failed open, ends up here after Debug.Write, so callers
            // can't tell a failure from zero affected rows.
            return 0;
        }
    }
}
