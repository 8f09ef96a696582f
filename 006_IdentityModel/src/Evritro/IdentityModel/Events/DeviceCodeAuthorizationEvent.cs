namespace Evritro.IdentityModel.Events
{
    /// <summary>
    /// Raised when a device code sign-in (QR code) is answered; observers pass it on as it is.
    /// </summary>
    public class DeviceCodeAuthorizationEvent
    {
    }
}
