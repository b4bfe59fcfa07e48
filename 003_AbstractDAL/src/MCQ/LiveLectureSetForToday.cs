
/*
 * Carries plain settable values with no behavior; only e has an initializer and starts as true,
 * while the rest keep their type defaults until set.
 */
namespace AbstractDAL.MCQ
{
	public class LiveLectureSetForToday
	{
		public string d
		{
			get;
			set;
		}

		public int i
		{
			get;
			set;
		}

		public bool e
		{
			get;
			set;
		} = true;

		public string ct
		{
			get;
			set;
		}

		public string cn
		{
			get;
			set;
		}

		public string ln
		{
			get;
			set;
		}

		public string li
		{
			get;
			set;
		}

		public LiveLectureSetForToday()
		{
		}
	}
}
