/*
 * Opens connections to AppData/onlineplayer.db under the application's base directory. It also
 * runs one write statement per call with string arguments, opening and disposing a connection each
 * time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class NotificationSQLiteOperations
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
                    // A null args is treated as an empty parameter list.
                    return c.Execute(query, (args ?? new List<string>()).ToArray());
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex);
            }
            // This line is reached only after an exception, so a 0 result means either a failure
            // or zero rows affected.
            return 0;
        }
    }
}
