/*
 * Forwards settings-change notifications to the secure release observer, and tags each
 * notification with the customer id.
 */
using System;
using Mps.Client.Mfp.CloudConnector.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.CloudConnector.Implementation
{
    public class SecureSettingsChangeWatcherServiceHost : ISecureSettingsChangeWatcherServiceHost
    {
        private readonly ISecureReleaseSettingsChangedEventObserver _secureReleaseSettingsChangedEventObserver;
        private readonly Guid _customerId;

        public SecureSettingsChangeWatcherServiceHost(IClientIdentity clientIdentity, ISecureReleaseSettingsChangedEventObserver secureReleaseSettingsChangedEventObserver)
        {
            _secureReleaseSettingsChangedEventObserver = secureReleaseSettingsChangedEventObserver;
            // The id is read only once, here, so every NotifySettingsChanged sends this same value
            // even if the identity changes later.
            _customerId = clientIdentity.CustomerId;
        }

        public void NotifySettingsChanged()
        {
            _secureReleaseSettingsChangedEventObserver.OnSettingsChangedEvent(_customerId);
        }
    }
}
