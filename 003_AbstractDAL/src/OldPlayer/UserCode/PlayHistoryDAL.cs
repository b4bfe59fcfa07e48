using System.Collections.Generic;
using System.Runtime.CompilerServices;
using AbstractDAL.OldPlayer.Model;

namespace AbstractDAL.OldPlayer.UserCode
{
	public class PlayHistoryDAL
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int AddPlayHistory(PlayHistory playHistory)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<PlayHistory> GetAllPlayHistories(string subjectName, string lectureName)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<PlayHistory> GetAllPlayHistories(string lectureId)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<PlayHistory> GetAllPlayHistoriesBySubject(string subjectName, string userId)
		{
			return null;
		}
	}
}
