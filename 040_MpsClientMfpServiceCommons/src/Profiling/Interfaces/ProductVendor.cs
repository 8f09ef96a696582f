using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Service.Commons.Profiling.Interfaces
{
    /// <summary>
    /// Log and profiling source tags of the product areas (the secure print pages of the device UI).
    /// </summary>
    public static class ProductVendor
    {
        public const Vendor Print = Vendor.SPP;
    }
}
