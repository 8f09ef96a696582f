namespace Evritro.Mps.SecureReleaseSettingsService.Interfaces
{
    /// <summary>
    /// Client contract of the secure release settings service: customer settings, device profiles
    /// and the health probes.
    /// </summary>
    public interface ISecureReleaseSettingsService : ISettings, IDeviceProfile, IHealth
    {
    }
}
