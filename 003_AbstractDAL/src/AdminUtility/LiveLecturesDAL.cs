/*
 * Manages ClassLectureDetails rows in the ClassLectures table through inserts, updates, deletes,
 * and reads filtered by subclass, optional batch and lecture type. Each method opens its own
 * connection from OnlinePlayerSQLiteOperations and disposes it before returning. All six reads
 * keep only rows whose ThumbnailPath is not the empty string. They differ in whether they restrict
 * LectureType to 'Online RTMP Streaming' or 'Local File', and in whether they also match
 * BatchName.
 */
using AbstractDAL.NewLivePlayer.Model;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class LiveLecturesDAL
    {
        #region CRUD

        public static int AddLecture(ClassLectureDetails lecture)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // Insert returns the count of rows added, and the row lands in the same
                // ClassLectures table that LectureDeleteDAL reads.
                return c.Insert(lecture);
            }            
        }

        public static int UpdateLecture(ClassLectureDetails lecture)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                return c.Update(lecture);
            }            
        }

        public static int DeleteAllLectures()
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // With no filter, every ClassLectures row is removed, whatever its class, subclass
                // or client.
                return c.Execute($"delete from ClassLectures");
            }            
        }

        public static int DeleteAllLectures(string className, string subClassName)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // className binds to the first ? and subClassName to the second, and a row is
                // removed only when both match exactly.
                return c.Execute("delete from ClassLectures where ClassName = ? AND SubClassName = ?", className, subClassName);
            }            
        }

        /// <summary>
        /// The column name in columnName is pasted into the SQL text as is, while uniqueId is bound.
        /// It must be a real column name of ClassLectures, or the statement fails.
        /// </summary>
        public static int DeleteLecture(string columnName, string uniqueId)
        {          
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {
                // For example, columnName "UniqueId" gives "delete from ClassLectures where UniqueId =
                // ?".
                return c.Execute($"delete from ClassLectures where {columnName} = ?", uniqueId);
            }            
        }

        public static List<ClassLectureDetails> GetAllOnlyLiveLectures(string subClassName)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // In SQL, NULL != '' yields NULL rather than true, so rows with a NULL
                // ThumbnailPath are left out along with rows that have an empty one.
                var lectures = c.Query<ClassLectureDetails>("select * from ClassLectures where LectureType = 'Online RTMP Streaming' AND SubClassName = ? and ThumbnailPath != ''", subClassName);
                return lectures;
            }            
        }

        public static List<ClassLectureDetails> GetAllPrerecordedLectures(string subClassName)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // Applies the same filter as the live read but for LectureType 'Local File'. A
                // subclass with no such lectures gives an empty list.
                var lectures = c.Query<ClassLectureDetails>("select * from ClassLectures where LectureType = 'Local File' AND SubClassName = ? and ThumbnailPath != ''", subClassName);
                return lectures;
            }           
        }

        public static List<ClassLectureDetails> GetAllAvailableLectures(string subClassName)
        {                        
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // Has no LectureType condition, so this returns live, local-file and any other
                // lecture types, though it still requires a ThumbnailPath.
                var lectures = c.Query<ClassLectureDetails>("select * from ClassLectures where SubClassName = ? and ThumbnailPath != ''", subClassName);
                return lectures;
            }            
        }

        public static List<ClassLectureDetails> GetAllOnlyLiveLecturesWithBatch(string subClassName, string batchName)
        {           
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // Bind order follows the ? markers: subClassName, then batchName. A null batchName
                // matches nothing, because BatchName = NULL is never true in SQL.
                var lectures = c.Query<ClassLectureDetails>("select * from ClassLectures where LectureType = 'Online RTMP Streaming' AND SubClassName = ? AND BatchName = ? and ThumbnailPath != ''", subClassName, batchName);
                return lectures;
            }            
        }

        public static List<ClassLectureDetails> GetAllPrerecordedLecturesWithBatch(string subClassName, string batchName)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                var lectures = c.Query<ClassLectureDetails>("select * from ClassLectures where LectureType = 'Local File' AND SubClassName = ? AND BatchName = ? and ThumbnailPath != ''", subClassName, batchName);
                return lectures;
            }           
        }

        public static List<ClassLectureDetails> GetAllAvailableLecturesWithBatch (string subClassName, string batchName)
        {            
            using (var c = OnlinePlayerSQLiteOperations.InitializeConnection())
            {                
                // The batch-filtered form of GetAllAvailableLectures covers every lecture type
                // within one subclass and one batch.
                var lectures = c.Query<ClassLectureDetails>("select * from ClassLectures where SubClassName = ? AND BatchName = ? and ThumbnailPath != ''", subClassName, batchName);
                return lectures;
            }            
        }

        #endregion
    }

}
