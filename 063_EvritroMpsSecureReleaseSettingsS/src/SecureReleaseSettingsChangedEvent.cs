using System;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Secure Release settings changed event
    /// </summary>
    public class SecureReleaseSettingsChangedEvent
    {
        /// <summary>
        /// Id of the customer
        /// </summary>
        public Guid CustomerId { get; set; }
    }
}
