/*
 * Opens the SQLite database file named by configuration and runs parameterized write statements on
 * it. ExecuteWrite gets a fresh connection from InitializeConnection for each call, runs one
 * statement inside a transaction and returns the number of rows it changed.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class AllSQLiteOperations
    {
        public static SQLiteConnection InitializeConnection()
        {
            string dbPath = System.Configuration.ConfigurationManager.AppSettings["DbPath"];
            // The setting is joined to the file name with no separator added, so DbPath must
            // already end with one.
            dbPath = dbPath + "MercuryContent.sqlite";
            return SQLiteDatabase.Open(dbPath);
        }



        public static int ExecuteWrite(string query, List<string> args)
        {
            int success = 0;
            try
            {
                using (SQLiteConnection connection = AllSQLiteOperations.InitializeConnection())
                    connection.RunInTransaction(
                    () =>
                    {
                        // A null args list is treated as no parameters. The value returned is the
                        // row count from Execute, so an update that matches two rows yields 2.
                        success = connection.Execute(query, (args ?? new List<string>()).ToArray());
                    }
                    );
            }
            catch (Exception ex)
            {
                return success;
            }
            return success;
        }
    }
}
