namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan to Fax Request.
    /// </summary>
    public partial record NewScanToFaxRequest : BaseSmtpRequest
    {
    }
}
