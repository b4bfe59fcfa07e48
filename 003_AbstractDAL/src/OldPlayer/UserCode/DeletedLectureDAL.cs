using System.Collections.Generic;
using AbstractDAL.OldPlayer.Model;

namespace AbstractDAL.OldPlayer.UserCode
{
	public class DeletedLectureDAL
	{
		public static int AddLecture(Lecture lectureObj)
		{
			return 0;
		}

		public static int UpdateLecture(Lecture lectureObj)
		{
			return 0;
		}

		public static List<Lecture> GetLectureByName(string productId, string lectureName)
		{
			return null;
		}

		public static List<Lecture> GetLectureByActualName(string productId, string lectureName)
		{
			return null;
		}

		public static int UpdateLectureLaptopUrl(string lectureUrl, string lectureId)
		{
			return 0;
		}

		public static List<Lecture> GetAllLectures(string productId, string lectureId)
		{
			return null;
		}

		public static List<Lecture> GetAllLecturesByName(string productId, string lectureName)
		{
			return null;
		}

		public static List<Lecture> GetAllLectures(string productId)
		{
			return null;
		}

		public static int DeleteLecture()
		{
			return 0;
		}
	}
}
