using PortableDeviceApiLib;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace AbstractDAL.Portable
{
	/// <summary>
	/// Wraps one portable device identified by DeviceId.
	/// </summary>
	public class PortableDevice
	{
		private bool _connected;

		private readonly PortableDeviceClass _device;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string deviceId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PortableDevice(string deviceId)
		{
		}

		/// <summary>
		/// The setter lets callers assign an id after construction.
		/// </summary>
		public string DeviceId {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.deviceId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.deviceId = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Connect()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Disconnect()
		{
		}

		public string FriendlyName {
			// Always null, whether or not the device is connected.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return null;
			}
		}
	}
}
