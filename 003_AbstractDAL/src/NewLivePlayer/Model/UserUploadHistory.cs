
/*
 * Holds one flat record of strings, integers and doubles as settable properties, with no behavior;
 * short-named and fully named members sit side by side, and none has an initializer.
 */
namespace AbstractDAL.NewLivePlayer.Model
{
	public class UserUploadHistory
	{
		public string ue
		{
			get;
			set;
		}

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

		public string scn
		{
			get;
			set;
		}

		/// <summary>
		/// The four doubles uadb, urdb, uada and urda are independent values; nothing here derives
		/// one from another.
		/// </summary>
		public double uadb
		{
			get;
			set;
		}

		public double urdb
		{
			get;
			set;
		}

		public double uada
		{
			get;
			set;
		}

		public double urda
		{
			get;
			set;
		}

		public string uuhd
		{
			get;
			set;
		}

		public string ui
		{
			get;
			set;
		}

		public int i
		{
			get;
			set;
		}

		public int cc
		{
			get;
			set;
		}

		/// <summary>
		/// Timestamp is a plain string, so any date format or parsing is left to the code that uses
		/// it.
		/// </summary>
		public string Timestamp { get; set; }
		public string UserId { get; set; }
		public string UserName { get; set; }
		public string LectureName { get; set; }
		public string Folder { get; set; }
		public int ClientId { get; set; }

		public UserUploadHistory()
		{
		}
	}
}
