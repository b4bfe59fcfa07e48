using System.Collections.Generic;
using AbstractDAL.OldPlayer.Model;

namespace AbstractDAL.OldPlayer.UserCode
{
	public class PlayHistoryDAL
	{
		public static int AddPlayHistory(PlayHistory playHistory)
		{
			return 0;
		}

		public static List<PlayHistory> GetAllPlayHistories(string subjectName, string lectureName)
		{
			return null;
		}

		public static List<PlayHistory> GetAllPlayHistories(string lectureId)
		{
			return null;
		}

		public static List<PlayHistory> GetAllPlayHistoriesBySubject(string subjectName, string userId)
		{
			return null;
		}
	}
}
