/*
 * Record for updating a device profile, derived from BaseUpdateRequest. Every member is nullable,
 * so each one can be left null. Changes to the scan defaults, email, fax and network folder travel
 * in nested request records.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public record UpdateDeviceProfileRequest : BaseUpdateRequest
{
    public string? Name { get; set; }
    public string? Description { get; set; }
    public int? JobRequestLimit { get; set; }
    public int? NetworkTimeout { get; set; }
    public bool? CardRegistrationDisabled { get; set; }
    public bool? HidePrintAndRetainButton { get; set; }
    public bool? HidePrintOptionsButton { get; set; }
    public LogOnExperience? LogOnExperience { get; set; }
    public bool? CloudReleaseDisabled { get; set; }
    public bool? ScanToEnabled { get; set; }
    /// <summary>
    /// These per-feature flags are separate from the nested ScanToEmail, ScanToFax and
    /// ScanToNetworkFolder requests, so an enabled state can be sent without that section's
    /// settings.
    /// </summary>
    public bool? ScanToOneDriveEnabled { get; set; }
    public bool? ScanToSharePointEnabled { get; set; }
    public bool? ScanToEmailEnabled { get; set; }
    public bool? ScanToFaxEnabled { get; set; }
    public bool? ScanToNetworkFolderEnabled { get; set; }
    /// <summary>
    /// A null nested request leaves that whole section absent from this request.
    /// </summary>
    public UpdateScanDefaultRequest? ScanDefault { get; set; }
    public UpdateScanToEmailRequest? ScanToEmail { get; set; }
    public UpdateScanToFaxRequest? ScanToFax { get; set; }
    public UpdateScanToNetworkFolderRequest? ScanToNetworkFolder { get; set; }
    public CardReaderSupported? CardReaderSupported { get; set; }
    public bool? SecureOnlyPrint { get; set; }
    /// <summary>
    /// The supported cards are carried as one nullable string, which this record does not parse.
    /// </summary>
    public string? Mfp24SupportedCards { get; set; }
}
