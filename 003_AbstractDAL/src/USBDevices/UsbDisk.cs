namespace AbstractDAL.USBDevices
{
    public class UsbDisk
    {
    }
}
