/*
 * Tenant, client and secret strings for Office 365 scanning, plus OneDrive and SharePoint flags
 * that are non-nullable and default to false.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public class ScanToOffice365Settings
{
    public string? TenantId { get; set; }
    public string? ClientId { get; set; }
    public string? EncryptedClientSecret { get; set; }
    public bool ScanToOneDriveEnabled { get; set; }
    public bool ScanToSharePointEnabled { get; set; }
}
