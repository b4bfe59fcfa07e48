using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AbstractDAL.MCQ
{
	/// <summary>
	/// Serializable lets the runtime serializer copy this object; Data carries no such attribute
	/// here.
	/// </summary>
	[Serializable]
	public class LoggedinUser
	{
		public int statusCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// Starts null, not empty, so callers must check before looping.
		/// </summary>
		public List<Data> data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LoggedinUser()
		{
		}
	}
}
