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

        /// <summary>
        /// The customer id a device names (e.g. in its landing URL) as a Guid; throws when it is none.
        /// </summary>
        Guid IdToGuid(string customerId);
    }
}
