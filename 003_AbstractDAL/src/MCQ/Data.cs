
/*
 * Holds one record of plain settable values, two integers and four strings, with no logic or
 * validation.
 */
namespace AbstractDAL.MCQ
{
	public class Data
	{
		public int i
		{
			get;
			set;
		}

		public string pi
		{
			get;
			set;
		}

		public string pn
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

		public int qn
		{
			get;
			set;
		}

		public Data()
		{
		}
	}
}
