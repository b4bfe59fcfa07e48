/*
 * Opens connections to the same AppData/onlineplayer.db file under the application's base
 * directory. It also runs single write statements, each with a connection opened and disposed
 * within the call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class OttSQLiteOperations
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
                    // The ? markers in query are filled from args in list order, and a null list
                    // means none.
                    return c.Execute(query, (args ?? new List<string>()).ToArray());
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex);
            }
            // Returns 0 only after a caught exception, which matches the result of a write that
            // changed no rows.
            return 0;
        }
    }
}
