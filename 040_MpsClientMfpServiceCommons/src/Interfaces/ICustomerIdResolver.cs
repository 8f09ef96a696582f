using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface ICustomerIdResolver
    {
        /// <summary>
        /// Looks up the customer that owns a device asset.
        /// </summary>
        Task<Guid> CustomerIdFromAssetIdAsync(Guid assetId);
    }
}
