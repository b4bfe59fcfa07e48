/*
 * Saves a student log entry and fetches logs by course name; SaveLogs always returns true and
 * GetLogssByCourseName returns null.
 */
using AbstractDAL.OldPlayer.Model;
using SQLite;
using System.Collections.Generic;

namespace AbstractDAL.OldPlayer.UserCode
{
    public class StudentLogDAL
    {
        public static bool SaveLogs(StudentLogModel studentLog)
        {
            return true;
        }

        public static List<StudentLogModel> GetLogssByCourseName(string courseName)
        {
            return null;
        }
    }
}
