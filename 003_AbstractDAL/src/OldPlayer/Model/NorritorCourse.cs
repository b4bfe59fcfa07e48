using System;

namespace AbstractDAL.OldPlayer.Model
{
	/// <summary>
	/// Marked [Serializable]; the int members default to zero and the strings to null when not set.
	/// </summary>
	[Serializable]
	public class NorritorCourse
	{
		public string c { get; set; }

		public double d { get; set; }

		public string ui { get; set; }

		public string v { get; set; }

		public string mc { get; set; }

		public int i { get; set; }

		public int cc { get; set; }
	}
}
