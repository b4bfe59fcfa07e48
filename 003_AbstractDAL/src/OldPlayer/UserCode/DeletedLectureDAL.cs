using System.Collections.Generic;
using System.Runtime.CompilerServices;
using AbstractDAL.OldPlayer.Model;

namespace AbstractDAL.OldPlayer.UserCode
{
	public class DeletedLectureDAL
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int AddLecture(Lecture lectureObj)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdateLecture(Lecture lectureObj)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Lecture> GetLectureByName(string productId, string lectureName)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Lecture> GetLectureByActualName(string productId, string lectureName)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdateLectureLaptopUrl(string lectureUrl, string lectureId)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Lecture> GetAllLectures(string productId, string lectureId)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Lecture> GetAllLecturesByName(string productId, string lectureName)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Lecture> GetAllLectures(string productId)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteLecture()
		{
			return 0;
		}
	}
}
