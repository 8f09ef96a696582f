/*
 * Resolves every asset to the single customer id of this installation and caches that id in a
 * completed task on first use.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class OnSiteCustomerIdResolver : ICustomerIdResolver
    {
        public OnSiteCustomerIdResolver(ICustomerIdProvider customerIdProvider)
        {
            _customerIdProvider = customerIdProvider ?? throw new ArgumentNullException(nameof(customerIdProvider));
        }

        public Task<Guid> CustomerIdFromAssetIdAsync(Guid assetId)
        {
            // assetId is ignored, and the provider is read only on the first call, so later
            // changes to its value are not seen.
            _customerIdTask = _customerIdTask ?? Task.FromResult(_customerIdProvider.CustomerId);
            return _customerIdTask;
        }

        /// <summary>
        /// Guid.Parse throws on null or malformed text; for example, "abc" raises a
        /// FormatException.
        /// </summary>
        public Guid IdToGuid(string customerId) => Guid.Parse(customerId);

        private readonly ICustomerIdProvider _customerIdProvider;
        private Task<Guid> _customerIdTask;
    }
}
