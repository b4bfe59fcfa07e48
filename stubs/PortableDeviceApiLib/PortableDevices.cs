// Stand-in for the Windows Portable Devices COM interop (PortableDeviceApiLib): a device, so empty classes.
namespace PortableDeviceApiLib
{
    public class PortableDeviceManager
    {
    }

    public class PortableDeviceClass
    {
    }
}
