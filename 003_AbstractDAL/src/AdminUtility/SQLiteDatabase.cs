using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SQLite;

namespace AbstractDAL.AdminUtility
{
    /// <summary>
    /// Opens the database files of the operation helpers with the shipped schema (Schema.sql)
    /// applied, and retries writes that meet a busy or locked database.
    /// </summary>
    public static class SQLiteDatabase
    {
        private const int Attempts = 3;

        private static readonly string schema = ReadSchema();

        private static string ReadSchema()
        {
            using (var stream = typeof(SQLiteDatabase).Assembly.GetManifestResourceStream("AbstractDAL.Schema.sql"))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        public static SQLiteConnection Open(string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            var conn = new SQLiteConnection(path);
            foreach (string statement in schema.Split(';'))
            {
                if (statement.Trim().Length > 0)
                {
                    conn.Execute(statement);
                }
            }
            return conn;
        }

        /// <summary>
        /// Runs the write on a new connection; a busy or locked database is tried again, any other
        /// failure gives 0.
        /// </summary>
        public static int Retry(Func<SQLiteConnection> open, Func<SQLiteConnection, int> write)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    using (var conn = open())
                    {
                        return write(conn);
                    }
                }
                catch (SQLiteException ex) when ((ex.Result == SQLite3.Result.Busy || ex.Result == SQLite3.Result.Locked) && attempt < Attempts)
                {
                    Thread.Sleep(100 * attempt);
                }
                catch (SQLiteException ex)
                {
                    Debug.Write(ex);
                    return 0;
                }
            }
        }
    }
}
