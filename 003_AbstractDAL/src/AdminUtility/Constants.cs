using System;

namespace AbstractDAL.AdminUtility
{
    public class Constants
    {
        /// <summary>
        /// The Norritor users' database.
        /// </summary>
        public static readonly string Path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData/norritor.db");

        /// <summary>
        /// The administrator's database: users, audit and upload history.
        /// </summary>
        public static readonly string AdminDbPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData/admin.db");
    }
}
