/*
 * Brings the operations of the per-service interfaces together into one contract: application
 * buttons, statistics, quota, accessories, authentication, authorization, callback agents,
 * certificates and device information, plus admin password, service availability and capability
 * queries. Each method returns a DeviceManagerResult and hands its answer back through an out
 * parameter. No Device property is exposed here, only a Logger.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using System.Security.Cryptography.X509Certificates;

    using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;

    using Implementation;

    using Enum;

    using OXPd.Service.Accessories;
    using OXPd.Service.Authentication;
    using OXPd.Service.Authorization;
    using OXPd.Service.DeviceInfo;
    using OXPd.Service.Quota;
    using OXPd.Service.Statistics;
    using OXPd.Service.UIConfiguration;

    public interface IDeviceManager
    {
        /// <summary>
        /// Settable, so a caller can attach its own ILogger implementation.
        /// </summary>
        ILogger Logger { get; set; }
        /// <summary>
        /// Reports through passwordIsCorrect whether the device admin password is correct; the
        /// password itself is not passed to this method.
        /// </summary>
        DeviceManagerResult IsDeviceAdminPasswordCorrect(out bool passwordIsCorrect);
        /// <summary>
        /// Application methods mirror IApplicationManager, including kiosk mode defaulting to
        /// false.
        /// </summary>
        DeviceManagerResult IsApplicationInstalled(TopLevelButtonRecord record, out bool isInstalled);
        DeviceManagerResult InstallApplication(TopLevelButtonRecord record, out bool isInstalled, bool enableKioskMode = false);
        DeviceManagerResult UninstallApplication(TopLevelButtonRecord record, out bool isInstalled);
        /// <summary>
        /// Statistics, quota and authorization types are written fully qualified because several
        /// OXPd service namespaces are imported; both Quota and Authorization define a
        /// ProxyConfiguration.
        /// </summary>
        DeviceManagerResult IsStatisticsRegistered(OXPd.Service.Statistics.StatisticsAgentRecord record, out bool isRegistered);
        DeviceManagerResult RegisterStatisticsAgent(OXPd.Service.Statistics.StatisticsAgentRecord record, out bool isRegistered);
        DeviceManagerResult UnregisterStatisticsAgent(OXPd.Service.Statistics.StatisticsAgentRecord record, out bool isRegistered);
        DeviceManagerResult IsQuotaRegistered(OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration, out bool isRegistered);
        DeviceManagerResult RegisterQuotaAgent(OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration, out bool isRegistered);
        DeviceManagerResult UnregisterQuotaAgent(OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration, out bool isRegistered);
        /// <summary>
        /// Accessories methods take the same OwnedAccessoryRecord as IAccessoriesManager but use
        /// Service rather than OwnedAccessory in their names.
        /// </summary>
        DeviceManagerResult IsAccessoriesServiceRegistered(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered);
        DeviceManagerResult RegisterAccessoriesService(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered);
        DeviceManagerResult UnregisterAccessoriesService(OwnedAccessoryRecord ownedAccessoryRecord, out bool isRegistered);
        DeviceManagerResult IsAuthenticationAgentRegistered(AuthenticationAgentRecord authenticationAgentRecord, out bool isRegistered);
        DeviceManagerResult RegisterAuthenticationAgent(AuthenticationAgentRecord authenticationAgentRecord, out bool isRegistered);
        DeviceManagerResult UnregisterAuthenticationAgent(AuthenticationAgentRecord authenticationAgentRecord, out bool isRegistered);
        DeviceManagerResult IsAuthorizationAgentRegistered(OXPd.Service.Authorization.ProxyConfiguration authorizationProxyConfiguration, out bool isRegistered);
        DeviceManagerResult RegisterAuthorizationAgent(OXPd.Service.Authorization.ProxyConfiguration authorizationProxyConfiguration, out bool isRegistered);
        DeviceManagerResult UnregisterAuthorizationAgent(OXPd.Service.Authorization.ProxyConfiguration authorizationProxyConfiguration, out bool isRegistered);
        /// <summary>
        /// Takes a service URL, the same shape as IWebServiceHelper.IsServiceAvailable.
        /// </summary>
        DeviceManagerResult IsServiceAvailable(string serviceUrl, out bool isAvailable);
        /// <summary>
        /// Certificate methods match ICertificateManager: fetch a site's certificate, then check,
        /// install or uninstall it.
        /// </summary>
        DeviceManagerResult GetX509CertificateForSite(string website, out X509Certificate2 x509Certificate2);
        DeviceManagerResult IsHttpsCertificateInstalled(string website, out bool isCertificateInstalled);
        DeviceManagerResult IsHttpsCertificateInstalled(X509Certificate2 x509Certificate2, out bool isCertificateInstalled);
        DeviceManagerResult InstallX509Certificate(X509Certificate2 x509Certificate2, out bool certificateInstalled);
        DeviceManagerResult UninstallX509Certificate(X509Certificate2 x509Certificate2, out bool certificateInstalled);
        DeviceManagerResult GetCustomerInfo(out CustomerInfo customerInfo);
        DeviceManagerResult GetManufacturerInfo(out ManufacturerInfo manufacturerInfo);
        /// <summary>
        /// Capability queries take no input and answer through out values; the UI class is one
        /// DeviceUserInterface value, and Unknown is among the possible answers.
        /// </summary>
        DeviceManagerResult GetDeviceUiClass(out DeviceUserInterface deviceUserInterface);
        /// <summary>
        /// IGetUiAttributesResult bundles icon size, colour, icon formats, UI and theme ids,
        /// control panel id and the raw attribute pairs.
        /// </summary>
        DeviceManagerResult GetUiAttributes(out IGetUiAttributesResult getUiAttributesResult);
        DeviceManagerResult DoesDeviceSupportScan(out bool scanIsSupported);
        DeviceManagerResult DoesDeviceSupportSetHomescreenMessage(out bool setHomescreenIsSupported);
        DeviceManagerResult DoesDeviceHaveTouchDisplay(out bool deviceHasTouchDisplay);
        DeviceManagerResult GetDeviceType(out DeviceType deviceType);
        /// <summary>
        /// Permissions come back as an array of authorization Permission values.
        /// </summary>
        DeviceManagerResult GetPermissions(out OXPd.Service.Authorization.Permission[] permissions);
        /// <summary>
        /// Callback agent methods put the out flag first and the configuration second, the reverse
        /// of the other pairs here.
        /// </summary>
        DeviceManagerResult IsCallbackAgentRegistered(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig);
        DeviceManagerResult RegisterCallbackAgent(out bool isRegistered, CallbackAgentConfiguration callbackAgentConfig);
        DeviceManagerResult UnregisterCallbackAgent(out bool isUnregisterd, CallbackAgentConfiguration callbackAgentConfig);
    }
}
