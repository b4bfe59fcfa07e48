/*
 * Adds, updates, deletes and lists rows of the OttMainClass table. Writes go either through a
 * transaction on a new connection or through AllSQLiteOperations.ExecuteWrite. The listing creates
 * the table if needed and then queries it. Errors are caught, and the methods return 0 or an empty
 * list.
 */
using System;
using System.Collections.Generic;
using AbstractDAL.License;
using SQLite;

namespace AbstractDAL.AdminUtility
{
    public class OttMainClassNameDAL
    {
        public static int AddClassCourse(OttMainClass course)
        {
            int isSuccess = 0;
            try
            {
                // i is given as NULL so SQLite assigns the key. The other four values bind in
                // order to n, ui, lc and cc.
                string statement = "INSERT OR IGNORE INTO OttMainClass (i, n, ui,  lc,  cc) VALUES (NULL, ?, ?, ?, ?);";

                using (SQLiteConnection connection = AllSQLiteOperations.InitializeConnection())
                    connection.RunInTransaction(
                                      () =>
                                  {
                                      SQLiteCommand s = connection.CreateCommand(statement, course.n, course.ui, course.lc, course.cc);
                                      s.ExecuteNonQuery();
                                  }
                );

                isSuccess = 1;
            }
            catch (Exception ex)
            { }


            return isSuccess;
        }



        public static int UpdateClassCourse(OttMainClass course)
        {
            int operationStatus = 0;
            try
            {

                string query = "Update OttMainClass set i=?, n=?, ui=?, lc=?, cc=? where i = ?";


                // course.i appears twice to match both the first placeholder (set i) and the last
                // (where i). This keeps the row's key as it was.
                List<string> args = new List<string> { course.i.ToString(), course.n, course.ui, course.lc.ToString(), course.cc.ToString(), course.i.ToString() };
                operationStatus = AllSQLiteOperations.ExecuteWrite(query, args);
            }
            catch (Exception ex)
            {
            }
            return operationStatus;
        }


        public static int DeleteClassCourse(int classId)
        {
            int operationStatus = 0;
            string query = $"Delete from OttMainClass Where i = {classId}";

            // The id is already part of the query text, so no parameters are passed. The result is
            // the number of rows deleted.
            List<string> args = new List<string>();
            try
            {
                operationStatus = AllSQLiteOperations.ExecuteWrite(query, args);
            }

            catch (Exception ex)
            {
                operationStatus = 0;
            }

            return operationStatus;

        }




        //Get All Class Name
        public static List<OttMainClass> GetAllClassForLicense(int classId)
        {
            List<OttMainClass> classList = new List<OttMainClass>();
            try
            {
                string query = "select * from OttMainClass";

                // A classId of 0 selects every row. Any other value filters on i; for example, 5
                // gives "select * from OttMainClass Where i=5".
                if (classId != 0)
                {
                    query = "select * from OttMainClass Where i=" + classId;
                }
                using (SQLiteConnection connection = AllSQLiteOperations.InitializeConnection())
                {
                    // Creates the table if it is absent, so a new database returns an empty list.
                    connection.CreateTable<OttMainClass>();

                    classList = connection.Query<OttMainClass>(query);
                }
            }
            catch (Exception ex)
            { }

            return classList;
        }

    }
}
