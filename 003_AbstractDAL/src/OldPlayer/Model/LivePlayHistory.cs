/*
 * Holds one live play-history record as flat auto-properties with no behaviour. The class is
 * marked serializable so that .NET formatters can persist it as a whole.
 */
using System;

namespace AbstractDAL.OldPlayer.Model
{
	[Serializable]
	public class LivePlayHistory
	{
		public string pui { get; set; }

		public string uid { get; set; }

		public string lu { get; set; }

		public string lan { get; set; }

		public string ld { get; set; }

		public double rd { get; set; }

		public double pt { get; set; }

		public double st { get; set; }

		public string pd { get; set; }

		public double sd { get; set; }

		public bool lpt { get; set; }

		public string pn { get; set; }

		public string studentId { get; set; }

		public string instituteId { get; set; }

		public decimal lectureDurationTime { get; set; }

		/// <summary>
		/// Holds DateTime.MinValue, the default, until it is assigned.
		/// </summary>
		public DateTime updatedOn { get; set; }

		public bool isActive { get; set; }

		public string watchStatusId { get; set; }
	}
}
