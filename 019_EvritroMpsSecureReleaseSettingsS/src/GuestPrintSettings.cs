/*
 * Holds the guest print on/off flag and its lifetime in seconds.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public class GuestPrintSettings
{
    public bool GuestPrintEnabled { get; set; }
    public int GuestPrintLifeTimeInSeconds { get; set; }
}
