using System;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    /// <summary>
    /// Service for generating identity tokens for use with service-client API calls.
    /// </summary>
    public interface IServiceClientTokenProvider
    {
        /// <summary>
        /// Gets an identity token for the current service-client.
        /// </summary>
        /// <param name="CustomerId">The identity of the service-client's customer.</param>
        /// <param name="cancellationToken"></param>
        /// <returns>A JWT value.</returns>
        Task<string> GetTokenAsync(Guid CustomerId, CancellationToken cancellationToken = default);
    }
}
