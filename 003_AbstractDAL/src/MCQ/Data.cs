using System.Runtime.CompilerServices;

namespace AbstractDAL.MCQ
{
	/// <summary>
	/// One entry of LoggedinUser.data; strings start null and ints start at 0.
	/// </summary>
	public class Data
	{
		public int i
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string pi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string pn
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
		/// An unset qn reads as 0, the same as an explicit zero.
		/// </summary>
		public int qn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// Needed so the object can be built before its properties are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Data()
		{
		}
	}
}
