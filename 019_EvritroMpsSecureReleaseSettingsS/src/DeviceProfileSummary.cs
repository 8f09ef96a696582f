/*
 * A DeviceProfile extended with the number of assets assigned to that profile.
 */
namespace Evritro.Mps.SecureReleaseSettingsService
{
    public class DeviceProfileSummary : DeviceProfile
    {
        public int AssignedAssetCount { get; set; }
    }
}
