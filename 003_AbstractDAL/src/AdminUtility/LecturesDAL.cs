/*
 * Manages Lectures rows through insert, update, delete by client or by a chosen column, and
 * several filtered reads, plus one read of ClassLectures rows into the Lectures type. Every method
 * opens its own connection from OnlinePlayerSQLiteOperations inside a using block, runs one
 * statement and disposes it, so nothing is cached between calls. String filters are bound as ?
 * parameters, while integer ids are formatted into the SQL text.
 */
using AbstractDAL.NewLivePlayer.Model;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class LecturesDAL
    {
        #region Lecture CRUD

        public static int AddLecture(Lectures lecture)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Returns the count of rows inserted. If the Lectures model declares an
                // auto-increment key, the library writes the new key back onto the passed object.
                return c.Insert(lecture);
            }            
        }

        public static int UpdateLecture(Lectures lecture)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                return c.Update(lecture);
            }            
        }

        public static int DeleteAllLectures(int clientId)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Removes every lecture of one client code; clientId 12 gives "delete from
                // Lectures where ClientCode = 12".
                return c.Execute($"delete from Lectures where ClientCode = {clientId}");
            }            
        }

        /// <summary>
        /// The column name in columnName is inserted into the SQL unescaped, and must be a real column
        /// of Lectures. Only uniqueId is bound as a parameter.
        /// </summary>
        public static int DeleteLecture(string columnName, string uniqueId)
        {          
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Returns the number of rows deleted, which can be more than one when the chosen
                // column is not unique.
                return c.Execute($"delete from Lectures where {columnName} = ?", uniqueId);
            }            
        }

        public static List<Lectures> GetAllLectures(int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {               
                var lectures = c.Query<Lectures>($"select * from Lectures where ClientCode = {clientId}");
                return lectures;
            }            
        }

        public static List<Lectures> GetAllDeletedLectures(int clientId)
        {          
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {               
                // Reads ClassLectures, not Lectures, into Lectures objects. Columns are matched to
                // properties by name, so properties with no matching column keep their default
                // values.
                var lectures = c.Query<Lectures>($"select * from ClassLectures where ClientCode = {clientId}");
                return lectures;
            }            
        }

        public static List<Lectures> GetLectureByUniqueId(string lectureUniqueId)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {               
                // Returns an empty list when no lecture has this UniqueId.
                var lectures = c.Query<Lectures>("select * from Lectures where UniqueId = ?", lectureUniqueId);
                return lectures;
            }            
        }

        public static List<Lectures> GetAllLectures(string lectureType, int clientId)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                var lectures = c.Query<Lectures>($"select * from Lectures where LectureType = ? AND ClientCode = {clientId}", lectureType);
                return lectures;
            }            
        }

        public static List<Lectures> GetAllLectures(string lectureType, string mainClassName, int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // Parameters bind left to right: lectureType fills the first ? and mainClassName
                // the second, while clientId is already in the text.
                var lectures = c.Query<Lectures>($"select * from Lectures where LectureType = ? AND ClassName= ? AND ClientCode = {clientId}", lectureType, mainClassName);
                return lectures;
            }            
        }

        public static List<Lectures> GetAllOnlyLiveLectures(string subClassName, int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // The LectureType literal must match the stored text exactly, because SQLite
                // compares strings case-sensitively by default.
                var lectures = c.Query<Lectures>($"select * from Lectures where LectureType = 'Online RTMP Streaming' AND SubClassName = ? AND ClientCode = {clientId}", subClassName);
                return lectures;
            }            
        }

        public static List<Lectures> GetAllOnlyLiveLectures(int clientId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {               
                // Uses the same literal filter without the subclass, so it returns live lectures
                // from every subclass of the client.
                var lectures = c.Query<Lectures>($"select * from Lectures where LectureType = 'Online RTMP Streaming' AND ClientCode = {clientId}");
                return lectures;
            }            
        }

        public static List<Lectures> GetLectureById(int lectureId)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // Returns a list even though it looks up one id, and an unknown id yields an empty
                // list.
                var lecture = c.Query<Lectures>($"select * from Lectures where LectureId = {lectureId}");
                return lecture;
            }            
        }
        #endregion
    }

}
