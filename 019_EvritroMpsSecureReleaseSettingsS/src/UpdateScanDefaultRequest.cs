namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="UpdateScanDefaultRequest" />.
    /// </summary>
    public partial record UpdateScanDefaultRequest
    {
    }
}
