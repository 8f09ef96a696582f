using System;
using System.Threading.Tasks;

namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Resolves the customer that owns a given asset id, asynchronously.
    /// </summary>
    public interface ICustomerIdResolver
    {
        Task<Guid> CustomerIdFromAssetIdAsync(Guid assetId);
    }
}
