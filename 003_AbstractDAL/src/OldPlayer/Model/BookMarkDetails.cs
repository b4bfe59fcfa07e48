/*
 * Serializable holder for one bookmark's ID, course name, lecture name, bookmark name, lecture
 * path and a double-valued current duration.
 */
using System;

namespace AbstractDAL.OldPlayer.Model
{
    [Serializable]
    public class BookmarkDetails
    {
        public int ID { get; set; }
		public string CourseName { get; set; }
		public string LectureName { get; set; }
		public string BookmarkName { get; set; }
		public string LecturePath { get; set; }
		public double LectureCurrentDuration { get; set; }
    }
}
