namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="UpdateScanToFaxRequest" />.
    /// </summary>
    public partial record UpdateScanToFaxRequest
        : BaseUpdateRequest
    {
    }
}
