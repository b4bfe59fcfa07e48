using System.Collections.Generic;
using System.Runtime.CompilerServices;
using AbstractDAL.OldPlayer.Model;

namespace AbstractDAL.OldPlayer.UserCode
{
	public class BookmarkDetailsDAL
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool SaveBookmarkDetails(BookmarkDetails bookmarkDetails)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<BookmarkDetails> GetBookmarksByCourseName(string courseName)
		{
			return null;
		}
	}
}
