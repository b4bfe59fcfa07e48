/*
 * Opens the Norritor user database at Constants.Path with a 60-second lock wait, WAL journaling
 * and NORMAL sync, and routes writes through Retry.
 */
using System;
using System.Collections.Generic;
using SQLite;
using AbstractDAL.OldPlayer.Model;

namespace AbstractDAL.AdminUtility
{
    public partial class NorritorSQLiteOperations
    {        

        public static SQLiteConnection InitializeConnection()
        {
            try
            {
                SQLiteConnection conn = SQLiteDatabase.Open(Constants.Path);
                
                conn.BusyTimeout = TimeSpan.FromSeconds(60);
                conn.ExecuteScalar<string>("PRAGMA journal_mode=WAL;");
                conn.Execute("PRAGMA synchronous = NORMAL;");

                // Creates tblNorritorUser if it is absent, so reads work on a fresh database.
                conn.CreateTable<NorritorUser>();

                // The caller owns the connection and must dispose it.
                return conn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static int ExecuteWrite(string query, List<string> args)
        {
            // Arguments are bound as an array in list order, one per placeholder.
            return Retry(c => {
                return c.Execute(query, args.ToArray());
            });
        }       
    }
}
