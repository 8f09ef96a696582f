using System;

namespace Mps.Client.Mfp.Service.Commons.Web.Interfaces
{
    public interface IVendorSpecificDefaultScanOptionProvider
    {
        string GetVendorSpecificDefaultScanOption(Guid customerId, string vendor, Guid assetId);
    }
}
