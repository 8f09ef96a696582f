/*
 * Holds two per-user feature flags that start false and return to false on Reset, which
 * UserInformation.Reset calls when user data is cleared.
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

        public void Reset()
        {
            TouchlessPrintUserOptOut = false;
            MoreDeviceFunctionsDeviceRelock = false;
        }
    }
}
