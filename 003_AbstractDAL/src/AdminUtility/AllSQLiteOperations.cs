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
            dbPath = dbPath + "MercuryContent.sqlite";
            SQLiteConnection sqlite_connection_to_queston;
            sqlite_connection_to_queston = SQLiteDatabase.Open(dbPath);
            return sqlite_connection_to_queston;
        }



        public static int ExecuteWrite(string query, List<string> args)
        {
            int success = 0;
            try
            {
                using (SQLiteConnection MySqlconnect = AllSQLiteOperations.InitializeConnection())
                    MySqlconnect.RunInTransaction(
                    () =>
                    {
                        success = MySqlconnect.Execute(query, (args ?? new List<string>()).ToArray());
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
