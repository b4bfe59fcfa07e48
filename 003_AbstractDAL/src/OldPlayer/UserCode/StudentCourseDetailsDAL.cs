/*
 * Static methods for adding student course records, updating their validity or remaining duration,
 * and looking them up by course name. Each method ignores its arguments and returns a fixed value:
 * the add and update methods report true, GetRemainDurationByCourseName gives 0, and
 * IsCourseNameExist and both list methods give null. Callers that read the lists must check for
 * null before iterating.
 */
using AbstractDAL.OldPlayer.Model;
using SQLite;
using System.Collections.Generic;

namespace AbstractDAL.OldPlayer.UserCode
{
    public class StudentCourseDetailsDAL
    {
        public static bool AddStudentCourseDetails(StudentCourseDetailsModel studentCourse)
        {
            return true;
        }

        public static bool UpdateCourseValidity(string courseName, int days)
        {
            return true;
        }

        public static bool UpdateRemainDuration(double remainDuration, string courseName)
        {
            return true;
        }

        public static bool UpdateCourseForEightDays(string courseName)
        {
            return true;
        }

        public static bool UpdateCourseForThirtyDays(string courseName)
        {
            return true;
        }

        public static double GetRemainDurationByCourseName(string CourseName)
        {
            return 0;
        }

        /// <summary>
        /// Returns a string rather than a bool, and that string is null for every course name.
        /// </summary>
        public static string IsCourseNameExist(string CourseName)
        {
            return null;
        }

        public static List<StudentCourseDetailsModel> getCourseNameByName(string CourseName)
        {
            return null;
        }

        public static List<StudentCourseDetailsModel> getAllCourses()
        {
            return null;
        }
    }
}
