/*
 * Identifies a changed device profile by customer and profile id, and flags whether it is the
 * customer's default.
 */
using System;


namespace Evritro.Mps.SecureReleaseSettingsService
{
    public class DeviceProfileChangedEvent
    {
        public Guid CustomerId { get; set; }
        public Guid ProfileId { get; set; }
        public bool IsDefaultProfile { get; set; }
    }
}
