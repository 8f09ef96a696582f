/*
 * Answers scan support, homescreen message support and device type directly from a device address,
 * without a DeviceManagerResult.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Enum;

    public interface IServiceDiscoveryHelper
    {
        bool DoesDeviceSupportScan(string deviceAddress);
        bool DoesDeviceSupportSetHomescreenMessage(string deviceAddress);
        DeviceType GetDeviceType(string deviceAddress);
    }
}
