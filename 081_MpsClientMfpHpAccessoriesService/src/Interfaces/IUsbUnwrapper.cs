/*
 * Declares turning an array of HidReport objects, plus vendor and product IDs, into a single
 * string.
 */
using OXPd.Service.Accessories;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Interfaces
{
    public interface IUsbUnwrapper
    {
        string RemoveUsbWrapper(HidReport[] rpts, int vendorId, int productId);
    }
}
