/*
 * Serializable data holder pairing course and lecture names with a lecture path, a double duration
 * value and an integer ID.
 */
using System;

namespace AbstractDAL.OldPlayer.Model
{
	[Serializable]
	public class PlayHistoryModel
	{
		public string CourseName { get; set; }

		public string LectureName { get; set; }

		public string LecturePath { get; set; }

		public double LectureCurrentDuration { get; set; }

		public int ID { get; set; }
	}
}
