/*
 * Carries one course's details and durations for a student, as a plain data class with no logic.
 */
namespace AbstractDAL.OldPlayer.Model
{
    public class StudentCourseDetailsModel
    {
        //For Course details
        public int ID { get; set; }
        public string CourseName { get; set; }
        public string CourseView { get; set; }

        public double CourseTotalDuration { get; set; }

        public double CourseRemainDuration { get; set; }

        /// <summary>
        /// Activation date kept as a string, not parsed.
        /// </summary>
        public string CourseActivateDate { get; set; }

        public int CourseActivateFor8Days { get; set; }

        public int CourseActivateFor30Days { get; set; }

    }
}
