using System.Collections.ObjectModel;

namespace AbstractDAL.USBDevices
{
	public class UsbDiskCollection : ObservableCollection<UsbDisk>
	{
		public bool Contains(string name)
		{
			return true;
		}

		public bool Remove(string name)
		{
			return true;
		}
	}
}
