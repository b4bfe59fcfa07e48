using System.Runtime.CompilerServices;

namespace AbstractDAL.MCQ
{
	/// <summary>
	/// Request holds two strings, both null until set; neither is validated.
	/// </summary>
	public class McqLeaderboardRequest
	{
		public string li
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string qad
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public McqLeaderboardRequest()
		{
		}
	}
}
