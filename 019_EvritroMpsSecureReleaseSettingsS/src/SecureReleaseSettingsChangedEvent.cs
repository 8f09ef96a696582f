using System;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model class for Secure Release Settings changed Event. Because this is an event, it should not be deserialized into the CustomerSettings class.
    /// </summary>
    public class SecureReleaseSettingsChangedEvent
    {
        /// <summary>Gets or sets the customer ID.</summary>
        public Guid CustomerId { get; set; }
    }
}
