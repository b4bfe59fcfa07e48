using System.Collections.Generic;
using AbstractDAL.OldPlayer.Model;

namespace AbstractDAL.OldPlayer.UserCode
{
	public class BookmarkDetailsDAL
	{
		public static bool SaveBookmarkDetails(BookmarkDetails bookmarkDetails)
		{
			return true;
		}

		public static List<BookmarkDetails> GetBookmarksByCourseName(string courseName)
		{
			return null;
		}
	}
}
