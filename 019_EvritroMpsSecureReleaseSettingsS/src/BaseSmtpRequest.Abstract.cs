namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Base SMTP Request.
    /// </summary>
    public abstract partial record BaseSmtpRequest
    {
    }
}
