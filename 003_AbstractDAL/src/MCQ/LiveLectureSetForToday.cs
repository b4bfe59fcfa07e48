using System.Runtime.CompilerServices;

namespace AbstractDAL.MCQ
{
	/// <summary>
	/// Holds the values used to set a live lecture for the day; nothing here checks or links the
	/// fields.
	/// </summary>
	public class LiveLectureSetForToday
	{
		public string d
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int i
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// Defaults to true through the initializer, so a new instance has e set unless a caller
		/// clears it.
		/// </summary>
		public bool e
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		} = true;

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

		public string ln
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string li
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// Runs the e initializer; other fields stay null or zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LiveLectureSetForToday()
		{
		}
	}
}
