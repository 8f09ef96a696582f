namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    using OXPd;
    using OXPd.Service.DeviceInfo;

    /// <summary>
    /// Provides methods to get Device information.
    /// </summary>
    public class DeviceInfo : Interface.IDeviceInfo
    {
        /// <summary>
        /// A <see cref="Device"/> instance based on how the Is instance has been defined.
        /// </summary>
        public Device Device { get; set; }

        /// <summary>
        /// Gets the <see cref="CustomerInfo"/> of the <see cref="Device"/>.
        /// </summary>
        /// <param name="customerInfo">An instance of <see cref="CustomerInfo"/>.</param>
        /// <returns>An instance of <see cref="customerInfo"/>.</returns>
        public DeviceManagerResult GetCustomerInfo(out OXPd.Service.DeviceInfo.CustomerInfo customerInfo)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            customerInfo = null;

            OXPd.Helpers.IDeviceInfoProxy deviceInfoProxy = DeviceProxy.GetDeviceInfoProxy(this.Device);
            // The device's value is returned as it is, with no null check. Success is always true,
            // and proxy errors propagate.
            customerInfo = deviceInfoProxy.GetCustomerInfo();

            deviceManagerResult.Success = true;
            return deviceManagerResult;
        }

        /// <summary>
        /// Gets the <see cref="ManufacturerInfo"/> of the <see cref="Device"/>.
        /// </summary>
        /// <param name="manufacturerInfo">An instance of <see cref="ManufacturerInfo"/>.</param>
        /// <returns>An instance of <see cref="manufacturerInfo"/>.</returns>
        public DeviceManagerResult GetManufacturerInfo(out OXPd.Service.DeviceInfo.ManufacturerInfo manufacturerInfo)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            manufacturerInfo = null;

            OXPd.Helpers.IDeviceInfoProxy deviceInfoProxy = DeviceProxy.GetDeviceInfoProxy(this.Device);
            // As with customer info: the value is passed through unchecked, Success is always
            // true, and exceptions are not caught.
            manufacturerInfo = deviceInfoProxy.GetManufacturerInfo();

            deviceManagerResult.Success = true;
            return deviceManagerResult;
        }

    }
}
