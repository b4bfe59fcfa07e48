using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

namespace AbstractDAL.USBDevices
{
	public class UsbDiskCollection : ObservableCollection<UsbDisk>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Contains(string name)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Remove(string name)
		{
			return true;
		}
	}
}
