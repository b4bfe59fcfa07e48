/*
 * Records one lecture playback entry within a course as a serializable data class with no logic.
 */
using System;

namespace AbstractDAL.OldPlayer.Model
{
    [Serializable]
    public class StudentLogModel
    {
        public int ID { get; set; }

        public string CourseName { get; set; }

        public string LectureName { get; set; }

        public double LectureDuration { get; set; }

        public string LectureStartDate { get; set; }

        public string LectureStopDate { get; set; }

        /// <summary>
        /// Play duration is a string, unlike the double LectureDuration.
        /// </summary>
        public string LecturePlayDuration { get; set; }

        public double CourseRemainDuration { get; set; }
    }
}
