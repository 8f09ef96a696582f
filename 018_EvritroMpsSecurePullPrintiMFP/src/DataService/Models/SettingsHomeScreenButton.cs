namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// The home-screen button the settings name; no member is read on this side.
    /// </summary>
    public class SettingsHomeScreenButton
    {
    }
}
