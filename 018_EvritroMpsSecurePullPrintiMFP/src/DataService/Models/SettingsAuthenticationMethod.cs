namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// How users sign in at the device.
    /// </summary>
    public enum SettingsAuthenticationMethod
    {
        None,
        PassCode,
        PinCode,
        Email,
        LoginByEmailPin,
        LoginByPinOnly,
        GUID
    }
}
