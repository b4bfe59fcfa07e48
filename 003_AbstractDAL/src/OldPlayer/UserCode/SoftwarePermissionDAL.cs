using System.Runtime.CompilerServices;
using AbstractDAL.OldPlayer.Model;

namespace AbstractDAL.OldPlayer.UserCode
{
	/// <summary>
	/// Every check here returns true, so each permission reads as granted.
	/// </summary>
	public class SoftwarePermissionDAL
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CheckSoftwareInstallation()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AllowDoubleDisplay()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AllowUsb()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AllowVirtualMachine()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AllowAllOperatingSystem()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AllowSecondPlayer()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AllowDesktop()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MachineTest()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateAllowDoubleDisplay(int value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateAllowUsb(int value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateAllowVirtualMachine(int value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateAllowAllOperatingSystem(int value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateAllowSecondPlayer(int value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateAllowDesktop(int value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateMachineTest(int value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateSoftwareInstallation(int value)
		{
			return true;
		}
	}
}
