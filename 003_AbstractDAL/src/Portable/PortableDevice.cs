using PortableDeviceApiLib;
using System.Diagnostics;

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

		public PortableDevice(string deviceId)
		{
		}

		/// <summary>
		/// The setter lets callers assign an id after construction.
		/// </summary>
		public string DeviceId {
			get {
				return this.deviceId;
			}
			set {
				this.deviceId = value;
			}
		}

		public void Connect()
		{
		}

		public void Disconnect()
		{
		}

		public string FriendlyName {
			// Always null, whether or not the device is connected.
			get {
				return null;
			}
		}
	}
}
