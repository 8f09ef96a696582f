using Mps.Client.Mfp.Service.Commons.Helpers;

namespace Mps.Client.Mfp.Service.Commons.Web.Interfaces
{
    public interface IVendorSpecificDefaultScanOptionHandler
    {
        bool SupportsVendor(string vendorName);

        string GetVendorSpecificDefaultScanOption(DefaultScanAttributes defaultScanAttributes);
    }
}
