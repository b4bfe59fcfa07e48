/*
 * Extends Lecture with play-history fields that Newtonsoft.Json serializes; all of them are plain
 * properties.
 */
using System;
using Newtonsoft.Json;

namespace AbstractDAL.OldPlayer.Model
{
	public class PlayHistory : Lecture
	{
		public string uid { get; set; }

		public string pui { get; set; }

		public string pd { get; set; }

		public double st { get; set; }

		public double pt { get; set; }

		public double ad { get; set; }

		public double rd { get; set; }

		public double sd { get; set; }

		/// <summary>
		/// Left out of JSON both when writing and when reading, so it exists only in memory.
		/// </summary>
		[JsonIgnore]
		public string phd { get; set; }

		public string playHistoryId { get; set; }

		public string lectureId { get; set; }

		public string lectureNo { get; set; }

		/// <summary>
		/// Serialized alongside lastPlayedDateStr; nothing in this class keeps the two in step.
		/// </summary>
		public DateTime lastPlayedDate { get; set; }

		public string lastPlayedDateStr { get; set; }

		public double lastPosition { get; set; }

		public string subscriptionName { get; set; }

		public string subscrominId { get; set; }

		public string userType { get; set; }
	}
}
