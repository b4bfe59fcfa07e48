using Newtonsoft.Json;
using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AbstractDAL.USBDevices
{
	public class UsbManager : IDisposable
	{
		/// <summary>
		/// Private window class nested in UsbManager, so it is only reachable through UsbManager.
		/// </summary>
		private class DriveDetectorWindow : NativeWindow, IDisposable
		{
			/// <summary>
			/// Sequential layout keeps the fields in declared order, so they must not be reordered
			/// or retyped.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			public struct DevBroadcastVolume
			{
				public int Size;

				public int DeviceType;

				public int Reserved;

				/// <summary>
				/// Bit mask with one bit per drive letter, as passed to ToDriveName.
				/// </summary>
				public int UnitMask;

				public short Flags;
			}

			public void Dispose()
			{
			}

			private string ToDriveName(int mask)
			{
				return null;
			}
		}

		private DriveDetectorWindow window;

		/// <summary>
		/// Dispose as shown does not read or set this flag.
		/// </summary>
		private bool isDisposed;

		public void Dispose()
		{
		}

		public UsbDiskCollection GetAvailableDisks()
		{
			return null;
		}
	}
}
