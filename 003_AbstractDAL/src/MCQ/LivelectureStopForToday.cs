
/*
 * Pairs two settable strings, li and d, with no behavior or checks.
 */
namespace AbstractDAL.MCQ
{
	public class LivelectureStopForToday
	{
		public string li
		{
			get;
			set;
		}

		public string d
		{
			get;
			set;
		}

		public LivelectureStopForToday()
		{
		}
	}
}
