/*
 * Looks up the customer id for a device asset by asking the session service for that asset's
 * session and returning the session's CustomerId. Nothing is cached, so each call makes a fresh
 * session lookup, and any failure from the session service reaches the caller.
 */
using System;
using System.Threading.Tasks;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Implementation
{
    public class InCloudCustomerIdResolver : ICustomerIdResolver
    {
        private readonly ISessionService _sessionService;

        public InCloudCustomerIdResolver(ISessionService sessionService)
        {
            _sessionService = sessionService ?? throw new ArgumentNullException(nameof(sessionService));
        }

        public async Task<Guid> CustomerIdFromAssetIdAsync(Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            return session.CustomerId;
        }
    }
}
