using System;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Interface
{
    /// <summary>
    /// Returns a token scoped to one customer id; cancellation defaults to none.
    /// </summary>
    public interface IServiceClientTokenProvider
    {
        Task<string> GetTokenAsync(Guid CustomerId, CancellationToken cancellationToken = default);
    }
}
