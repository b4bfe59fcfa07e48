/*
 * Rows are found in three ways: by client code for bulk delete and listing, by UniqueId for a
 * single delete, and by CourseId for lookup. Each call runs on its own connection from
 * OnlinePlayerSQLiteOperations, opened and disposed within that call.
 */
using AbstractDAL.OldPlayer.Model;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    /// <summary>
    /// CRUD for NorritorCourse rows in the NorritorCourses table.
    /// </summary>
    public class NorritorCourseDAL
    {
        #region Norritor table CRUD

        public static int AddNorritorCourse(NorritorCourse course)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                return c.Insert(course);
            }            
        }

        public static int UpdateNorritorCourse(NorritorCourse course)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Update finds the row by the model's primary key and returns 0, making no change,
                // when no row has it.
                return c.Update(course);
            }            
        }

        public static int DeleteAllNorritorCourse(int clientCode)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // clientCode is written into the SQL text as a number, so clientCode 3 removes
                // every course whose ClientCode is 3.
                return c.Execute($"delete from NorritorCourses where ClientCode = {clientCode}");
            }            
        }

        public static int DeleteNorritorCourse(string uniqueId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Returns the count removed, which is 0 when no course has this UniqueId.
                return c.Execute("delete from NorritorCourses where UniqueId = ?", uniqueId);
            }            
        }

        public static List<NorritorCourse> GetAllCourses(int clientCode)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                var courses = c.Query<NorritorCourse>($"select * from NorritorCourses where ClientCode = {clientCode}");
                return courses;
            }            
        }

        public static List<NorritorCourse> GetAllCourses(string courseId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // The overload is chosen by argument type: a string filters on CourseId, while an
                // int goes to the ClientCode form above.
                var courses = c.Query<NorritorCourse>("select * from NorritorCourses where CourseId = ?", courseId);
                return courses;
            }            
        }

        #endregion
    }
}
