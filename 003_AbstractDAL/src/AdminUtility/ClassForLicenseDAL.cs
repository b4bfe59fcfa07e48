/*
 * Reads and writes ClassForLicense rows in the ClassForLicense table, using connections from
 * OnlinePlayerSQLiteOperations.InitializeConnection. Each method opens its own connection, runs
 * one statement and disposes the connection before returning. No state is kept between calls, so
 * they can come in any order.
 */
using AbstractDAL.License;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class ClassForLicenseDAL
    {
        #region License table CRUD

        public static int AddClassCourse(ClassForLicense course)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                return c.Insert(course);
            }            
        }

        public static int UpdateClassCourse(ClassForLicense course)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Update finds the stored row by the model's primary key, and a return of 0 means
                // no row had that key.
                return c.Update(course);
            }            
        }

        public static List<ClassForLicense> GetAllClassForLicense(int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // clientId is formatted into the SQL text, so 7 gives "where ClientCode = 7".
                // Query builds the full list before the connection is disposed, so the returned
                // list stays usable.
                var courses = c.Query<ClassForLicense>($"select * from ClassForLicense where ClientCode = {clientId}");
                return courses;
            }            
        }

        public static List<ClassForLicense> GetAllClassForLicense(string classType, int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // classType is bound to the single ? marker, while clientId is already part of the
                // text.
                var courses = c.Query<ClassForLicense>($"select * from ClassForLicense where ClassType = ? AND ClientCode = {clientId}", classType);
                return courses;
            }            
        }

        #endregion
    }
}
