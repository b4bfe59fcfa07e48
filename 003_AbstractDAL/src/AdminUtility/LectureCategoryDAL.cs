/*
 * Stores and looks up LectureCategory rows in the LectureCategory table, each call on a fresh
 * connection from OnlinePlayerSQLiteOperations that is disposed on return. Lookups either take
 * every category of one client code or those with a given UniqueId.
 */
using AbstractDAL.NewLivePlayer.Model;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class LectureCategoryDAL
    {
        #region CRUD

        public static int AddLectureCategory(LectureCategory lectureCategory)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                return c.Insert(lectureCategory);
            }           
        }

        public static int UpdateLectureCategory(LectureCategory lectureCategory)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Update finds the row by the model's primary key and returns 0, leaving the table
                // unchanged, when no row matches.
                return c.Update(lectureCategory);
            }           
        }

        public static List<LectureCategory> GetAllLectureCategory(int clientId)
        {                      
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                var lectures = c.Query<LectureCategory>($"select * from LectureCategory where ClientCode = {clientId}");
                return lectures;
            }            
        }

        public static List<LectureCategory> GetLectureCategory(string uniqueId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // Returns a list rather than one item, and an unknown uniqueId gives an empty
                // list, not null.
                var lectures = c.Query<LectureCategory>("select * from LectureCategory where UniqueId = ?", uniqueId);
                return lectures;
            }            
        }

        #endregion
    }
}
