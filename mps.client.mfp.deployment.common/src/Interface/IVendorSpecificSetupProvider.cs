namespace mps.client.mfp.deployment.common.Interface
{
    /// <summary>
    /// One per vendor: tells whether it serves a device's vendor text and hands out that vendor's handler.
    /// </summary>
    public interface IVendorSpecificSetupProvider
    {
        bool SupportsVendor(string vendorString);

        IDeviceSetupHandler GetVendorSpecificHandler();
    }
}
