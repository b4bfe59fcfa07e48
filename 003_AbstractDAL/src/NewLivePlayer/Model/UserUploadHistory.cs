using System.Runtime.CompilerServices;

namespace AbstractDAL.NewLivePlayer.Model
{
	/// <summary>
	/// Plain data holder with only auto-properties and no checks, so every string starts null and
	/// every number starts at zero until set.
	/// </summary>
	public class UserUploadHistory
	{
		/// <summary>
		/// Short property names are kept as they stand; renaming one changes the member name that
		/// any name-based mapping sees.
		/// </summary>
		public string ue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string ct
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string cn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string scn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// The four double properties start at 0.0, so an unset value cannot be told apart from a
		/// real zero.
		/// </summary>
		public double uadb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public double urdb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public double uada
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public double urda
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string uuhd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string ui
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// Both int properties default to 0 when never assigned.
		/// </summary>
		public int i
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int cc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string Timestamp { get; set; }
		public string UserId { get; set; }
		public string UserName { get; set; }
		public string LectureName { get; set; }
		public string Folder { get; set; }
		public int ClientId { get; set; }

		/// <summary>
		/// Parameterless constructor lets callers create the object first and fill properties
		/// afterward.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserUploadHistory()
		{
		}
	}
}
