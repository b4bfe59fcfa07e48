/*
 * Keeps DeleteLecture records in the ClassLectures table through inserts, updates, bulk deletes
 * and lookups by class and subclass name. Each call opens and disposes its own connection from
 * OnlinePlayerSQLiteOperations. LiveLecturesDAL writes the same table and runs the same two delete
 * statements.
 */
using AbstractDAL.NewLivePlayer.Model;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class LectureDeleteDAL
    {
        #region CRUD

        public static int AddLecture(DeleteLecture lecture)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                return c.Insert(lecture);
            }            
        }

        public static int UpdateLecture(DeleteLecture lecture)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                return c.Update(lecture);
            }            
        }

        public static int DeleteAllDeletedLectures()
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // With no WHERE clause this empties ClassLectures for every client and class, and
                // returns the count of rows removed.
                return c.Execute($"delete from ClassLectures");
            }            
        }

        public static int DeleteAllDeletedLectures(string className, string subClassName)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // The two ? markers bind in order, className then subClassName, and a row is
                // removed only when both match.
                return c.Execute("delete from ClassLectures where ClassName = ? AND SubClassName = ?", className, subClassName);
            }            
        }

        public static List<DeleteLecture> GetAllDeletedLectures(string className, string subClassName)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // Columns of ClassLectures are mapped onto DeleteLecture properties by name.
                var lecture = c.Query<DeleteLecture>("SELECT * from ClassLectures where ClassName = ? AND SubClassName = ?", className, subClassName);
                return lecture;
            }            
        }

        #endregion
    }
}
