using System.Runtime.CompilerServices;

namespace AbstractDAL.MCQ
{
	/// <summary>
	/// Two strings only, both null until assigned; no format is enforced on d.
	/// </summary>
	public class LivelectureStopForToday
	{
		public string li
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string d
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LivelectureStopForToday()
		{
		}
	}
}
