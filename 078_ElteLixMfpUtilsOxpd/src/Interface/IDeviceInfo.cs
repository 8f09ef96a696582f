/*
 * Reads customer and manufacturer information from the set Device, each returned through an out
 * parameter beside a DeviceManagerResult.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    using OXPd.Service.DeviceInfo;

    public interface IDeviceInfo
    {
        Device Device { get; set; }
        DeviceManagerResult GetCustomerInfo(out CustomerInfo customerInfo);
        DeviceManagerResult GetManufacturerInfo(out ManufacturerInfo manufacturerInfo);
    }
}
