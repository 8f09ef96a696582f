/*
 * Holds two per-user feature switches that start out false. Reset restores them to false when user
 * data is cleared.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class UserFeatureSettings : IUserFeatureSettings
    {
        public bool TouchlessPrintUserOptOut { get; set; }
        public bool MoreDeviceFunctionsDeviceRelock { get; set; }

        public UserFeatureSettings()
        {
            TouchlessPrintUserOptOut = false;
            MoreDeviceFunctionsDeviceRelock = false;
        }

        /// <summary>
        /// Reset all properties
        /// </summary>
        public void Reset()
        {
            // This matches the constructor's defaults, so a reset user has the same settings as a
            // newly created one.
            TouchlessPrintUserOptOut = false;
            MoreDeviceFunctionsDeviceRelock = false;
        }
    }
}
