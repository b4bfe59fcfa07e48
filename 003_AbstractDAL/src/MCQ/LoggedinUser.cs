/*
 * Pairs an integer status code with a list of Data records; the list has no initializer, so it
 * stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace AbstractDAL.MCQ
{
	[Serializable]
	public class LoggedinUser
	{
		public int statusCode
		{
			get;
			set;
		}

		public List<Data> data
		{
			get;
			set;
		}

		public LoggedinUser()
		{
		}
	}
}
