
/*
 * Holds one row of two strings and four integers as settable properties, with no computation or
 * checks among them.
 */
namespace AbstractDAL.MCQ
{
	public class McqLeaderBoard
	{
		public string un
		{
			get;
			set;
		}

		public string ln
		{
			get;
			set;
		}

		public int cq
		{
			get;
			set;
		}

		public int wq
		{
			get;
			set;
		}

		public int na
		{
			get;
			set;
		}

		public int ust
		{
			get;
			set;
		}

		public McqLeaderBoard()
		{
		}
	}
}
