/*
 * Scan-to-fax settings built on BaseSmtpRequest's SMTP fields. It adds a company domain, an
 * optional gateway, a dedicated fax address and a flag for reusing the scan-to-email settings.
 */
namespace Evritro.Mps.SecureReleaseSettingsService
{
    public partial record NewScanToFaxRequest : BaseSmtpRequest
    {
        public string CompanyDomain { get; set; }

        public EmailToFaxGatewayOptions? EmailToFaxGatewayOptions { get; set; }
        
        public bool UseSameSettingsAsScanToEmail { get; set; }
        
        public string DedicatedFaxEmailAddress { get; set; }
    }
}
