/*
 * Network folder scan settings; the user name and password exist only as Encrypted string members,
 * and all members are nullable.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public class ScanToNetworkFolderSettings
{
    public bool? ScanToNetworkFolderEnabled { get; set; }
    public string? EncryptedUserName { get; set; }
    public string? EncryptedPassword { get; set; }
    public string? NetworkPath { get; set; }
}
