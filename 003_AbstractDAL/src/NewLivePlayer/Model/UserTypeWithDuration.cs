/*
 * Pairs a string ut with a double ud, without logic.
 */
using System;

namespace AbstractDAL.NewLivePlayer.Model
{
	[Serializable]
	public class UserTypeWithDuration
	{
		public string ut
		{
			get;
			set;
		}

		public double ud
		{
			get;
			set;
		}
	}
}
