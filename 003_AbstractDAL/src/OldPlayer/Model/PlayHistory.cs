using Newtonsoft.Json;

namespace AbstractDAL.OldPlayer.Model
{
	/// <summary>
	/// Inherits every member of Lecture, so those members are serialized together with the ones
	/// declared here.
	/// </summary>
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
		/// Excluded from Newtonsoft.Json output and ignored on input, so it never travels in the
		/// JSON form.
		/// </summary>
		[JsonIgnore]
		public string phd { get; set; }
	}
}
