/*
 * Installs, checks and removes a top-level button application on the set Device, reporting install
 * state through isInstalled.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    using OXPd.Service.UIConfiguration;

    public interface IApplicationManager
    {
        Device Device { get; set; }
        DeviceManagerResult IsApplicationInstalled(TopLevelButtonRecord record, out bool isInstalled);
        /// <summary>
        /// Kiosk mode stays off unless the caller passes true.
        /// </summary>
        DeviceManagerResult InstallApplication(TopLevelButtonRecord record, out bool isInstalled, bool enableKioskMode = false);
        DeviceManagerResult UninstallApplication(TopLevelButtonRecord record, out bool isInstalled);
    }
}
