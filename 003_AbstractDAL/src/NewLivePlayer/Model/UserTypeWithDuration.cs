using System;
using System.Runtime.CompilerServices;

namespace AbstractDAL.NewLivePlayer.Model
{
	/// <summary>
	/// This type is serializable like the other records, so renaming its two properties breaks
	/// stored data. On a new instance, ud is 0 and ut is null.
	/// </summary>
	[Serializable]
	public class UserTypeWithDuration
	{
		public string ut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public double ud
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}
	}
}
