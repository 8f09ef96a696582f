/*
 * Stored fax settings: SMTP fields like the email settings, plus gateway options, a company domain
 * and a dedicated fax address; every member is nullable.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public class ScanToFaxSettings
{
    public string? SmtpServer { get; set; }
    public int? SmtpPort { get; set; }
    public bool? EnableSslTls { get; set; }
    public string? SmtpUsername { get; set; }
    public string? EncryptedSmtpPassword { get; set; }
    public int? MaximumFileSize { get; set; }
    public EmailToFaxGatewayOptions? EmailToFaxGatewayOptions { get; set; }
    public bool? ScanToFaxEnabled { get; set; }
    /// <summary>
    /// This flag is nullable, so readers must handle null as well as true and false.
    /// </summary>
    public bool? UseSameSettingsAsScanToEmail { get; set; }
    public string? CompanyDomain { get; set; }
    public string? DedicatedFaxEmailAddress { get; set; }
}
