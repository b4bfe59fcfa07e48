
/*
 * Carries two settable strings, li and qad, with no behavior or validation.
 */
namespace AbstractDAL.MCQ
{
	public class McqLeaderboardRequest
	{
		public string li
		{
			get;
			set;
		}

		public string qad
		{
			get;
			set;
		}

		public McqLeaderboardRequest()
		{
		}
	}
}
