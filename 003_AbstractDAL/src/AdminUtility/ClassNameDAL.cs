/*
 * Runs the same ClassForLicense table operations as ClassForLicenseDAL, plus a bulk delete by
 * client code, on connections from OnlinePlayerSQLiteOperations. Each call opens and disposes its
 * own connection. The only thing calls share is the database file.
 */
using AbstractDAL.License;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class ClassNameDAL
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
                return c.Update(course);
            }            
        }

        public static int DeleteClassCourse(int clientId)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Removes every ClassForLicense row whose ClientCode equals clientId and returns
                // how many went; a client with no rows gives 0.
                return c.Execute($"delete from ClassForLicense where ClientCode = {clientId}");
            }            
        }

        public static List<ClassForLicense> GetAllClassForLicense(int clientId)
        {          
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // The list is fully built by Query before the using block disposes the connection,
                // so callers can read it afterwards.
                var courses = c.Query<ClassForLicense>($"select * from ClassForLicense where ClientCode = {clientId}");
                return courses;
            }            
        }

        public static List<ClassForLicense> GetAllClassForLicense(string classType, int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // The bound classType and the formatted clientId must both match; an unknown class
                // type yields an empty list.
                var courses = c.Query<ClassForLicense>($"select * from ClassForLicense where ClassType = ? AND ClientCode = {clientId}", classType);
                return courses;
            }            
        }

        #endregion
    }
}
