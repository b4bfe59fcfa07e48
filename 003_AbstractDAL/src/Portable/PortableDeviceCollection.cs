using PortableDeviceApiLib;
using System.Collections.ObjectModel;

namespace AbstractDAL.Portable
{
	/// <summary>
	/// Holds PortableDevice entries; Refresh leaves the list as it is.
	/// </summary>
	public class PortableDeviceCollection : Collection<PortableDevice>
	{
		/// <summary>
		/// Readonly, so it can only be assigned in the constructor.
		/// </summary>
		private readonly PortableDeviceManager _deviceManager;

		public PortableDeviceCollection()
		{
		}

		public void Refresh()
		{
		}
	}
}
