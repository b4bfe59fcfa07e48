using System.Linq;
using System.Net.NetworkInformation;
using DeviceId;

namespace BelnoTor
{
    public static class DeviceIdentity
    {
        /// <summary>
        /// The MAC address of the first network interface that has one, as hex digits.
        /// </summary>
        public static string GetMacAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length > 0) ?? string.Empty;
        }

        /// <summary>
        /// A device id built from the machine's MAC addresses.
        /// </summary>
        public static string GetMacIdnew()
        {
            return new DeviceIdBuilder().AddMacAddress().ToString();
        }
    }
}
