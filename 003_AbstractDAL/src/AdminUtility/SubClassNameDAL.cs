/*
 * Offers the same ClassForLicense table operations as ClassNameDAL, plus a bulk delete by client
 * code, each on its own connection from OnlinePlayerSQLiteOperations. A connection is opened and
 * disposed inside every call, so calls share only the database file.
 */
using AbstractDAL.License;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class SubClassNameDAL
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
                // Update finds the row by the model's primary key, and 0 means no row matched.
                return c.Update(course);
            }            
        }

        public static int DeleteClassCourse(int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Deletes every ClassForLicense row of one client; clientId 4 gives "delete from
                // ClassForLicense where ClientCode = 4".
                return c.Execute($"delete from ClassForLicense where ClientCode = {clientId}");
            }            
        }

        public static List<ClassForLicense> GetAllClassForLicense(int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // Query finishes building the list before the connection is disposed.
                var courses = c.Query<ClassForLicense>($"select * from ClassForLicense where ClientCode = {clientId}");
                return courses;
            }            
        }

        public static List<ClassForLicense> GetAllClassForLicense(string classType, int clientId)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {           
                // classType is bound to the ? while clientId is formatted into the text; an empty
                // list means no match.
                var courses = c.Query<ClassForLicense>($"select * from ClassForLicense where ClassType = ? AND ClientCode = {clientId}", classType);
                return courses;
            }            
        }

        #endregion
    }
}
