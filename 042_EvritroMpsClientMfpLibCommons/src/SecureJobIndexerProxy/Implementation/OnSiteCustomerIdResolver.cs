/*
 * Supplies one fixed customer id for every asset by reading it from the injected provider. The
 * asset id argument is ignored. The first call wraps the provider's value in a completed task and
 * stores it, and later calls return that same stored task, so the provider is read only once per
 * resolver instance.
 */
using System;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Implementation
{
    public class OnSiteCustomerIdResolver : ICustomerIdResolver
    {
        private readonly ICustomerIdProvider _customerIdProvider;
        private Task<Guid> _customerIdTask;

        public OnSiteCustomerIdResolver(ICustomerIdProvider customerIdProvider)
        {
            _customerIdProvider = customerIdProvider ?? throw new ArgumentNullException(nameof(customerIdProvider));
        }

        public Task<Guid> CustomerIdFromAssetIdAsync(Guid assetId)
        {
            // Only need to get it once since this is on-site, doesn't need a customerId from session service
            _customerIdTask = _customerIdTask ?? Task.FromResult(_customerIdProvider.CustomerId);
            return _customerIdTask;
        }
    }
}
