/*
 * Declares a yes-or-no check of whether a vendor and product ID pair is an Mfp24 reader.
 */
namespace Mps.Client.Mfp.Hp.AccessoriesService.Interfaces
{
    public interface IMfp24ReaderDetector
    {
        bool IsMfp24Reader(int vendorId, int productId);
    }
}
