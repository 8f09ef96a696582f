namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="UpdateScanToNetworkFolderRequest" />.
    /// </summary>
    public partial record UpdateScanToNetworkFolderRequest
        : BaseUpdateRequest
    {
    }
}
