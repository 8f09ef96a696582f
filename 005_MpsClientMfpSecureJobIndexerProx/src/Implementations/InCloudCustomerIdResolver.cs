/*
 * Resolves a customer id by fetching the session for an asset from the session service and reading
 * its customer id. It also parses customer id strings into GUIDs.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Threading.Tasks;
    using Evritro.Mfp.Services.Lib.Session.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Interfaces;

    public class InCloudCustomerIdResolver : ICustomerIdResolver
    {
        private readonly ISessionService _sessionService;

        public InCloudCustomerIdResolver(ISessionService sessionService)
        {
            this._sessionService = sessionService ?? throw new ArgumentNullException(nameof(sessionService));
        }

        public async Task<Guid> CustomerIdFromAssetIdAsync(Guid assetId)
        {
            var session = await this._sessionService.GetSessionAsync(assetId);
            return session.CustomerId;
        }

        /// <summary>
        /// Guid.Parse throws on null or malformed input rather than returning an empty id.
        /// </summary>
        public Guid IdToGuid(string customerId) => Guid.Parse(customerId);
    }
}
