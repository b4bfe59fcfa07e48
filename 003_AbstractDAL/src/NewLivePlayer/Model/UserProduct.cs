/*
 * Holds one record as nine auto-properties (six strings, two doubles, one bool) with no logic,
 * marked Serializable so serializers can persist it.
 */
using System;

namespace AbstractDAL.NewLivePlayer.Model
{
	[Serializable]
	public class UserProduct
	{
		public string ui
		{
			get;
			set;
		}

		public string ut
		{
			get;
			set;
		}

		public string pn
		{
			get;
			set;
		}

		/// <summary>
		/// pad and prd are doubles, so unset values read as 0 rather than null like the string
		/// properties.
		/// </summary>
		public double pad
		{
			get;
			set;
		}

		public double prd
		{
			get;
			set;
		}

		public string ti
		{
			get;
			set;
		}

		public string td
		{
			get;
			set;
		}

		public bool pm
		{
			get;
			set;
		}

		public string upi
		{
			get;
			set;
		}
	}
}
