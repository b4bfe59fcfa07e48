/*
 * Inserts OttSubClass rows on a new connection inside a transaction, using the same pattern as the
 * main class DAL. The insert returns 1 when no exception is thrown and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using AbstractDAL.License;
using SQLite;

namespace AbstractDAL.AdminUtility
{
    public class OttSubClassNameDAL
    {

        public static int AddClassCourse(OttSubClass course)
        {
            int isSuccess = 0;
            try
            {
                // i is given as NULL for an assigned key. The seven remaining values bind in order
                // to n, ui, ct, lc, pw, cpw and cc.
                string statement = "INSERT OR IGNORE INTO OttSubClass (i, n, ui, ct, lc, pw, cpw, cc) VALUES (NULL, ?, ?, ?, ?, ?, ?, ?);";

                using (SQLiteConnection connection = AllSQLiteOperations.InitializeConnection())
                    connection.RunInTransaction(
                                      () =>
                                  {
                                      connection.Execute(statement, course.n, course.ui, course.ct, course.lc, course.pw, course.cpw, course.cc);
                                  }
                );

                // Set after the transaction completes, even if OR IGNORE skipped the row.
                isSuccess = 1;
            }
            catch (Exception ex)
            { }


            return isSuccess;
        }



        public static List<OttSubClass> GetSubjectDetailsByName(string subjectName)
        {
            return null;
        }

        public static int DeleteClassCourseBySubjectName(string subjectName)
        {
            int isOperationSuccess = 0;

            return isOperationSuccess;

        }
    }
}
