/*
 * Shared SMTP connection fields that NewScanToEmailRequest and NewScanToFaxRequest both inherit.
 * Username and password are nullable, but the server is not.
 */
namespace Evritro.Mps.SecureReleaseSettingsService
{
    public partial record BaseSmtpRequest
    {
        public bool EnableSslTls { get; set; }
        
        public string SmtpServer { get; set; }
        
        public int SmtpPort { get; set; }
        
        public string? SmtpUsername { get; set; }
        
        public string? SmtpPassword { get; set; }
        
        public int MaximumFileSize { get; set; }
    }
}
