/*
 * Contract for registering and unregistering OXPd services on a device: top-level button,
 * statistics, quota, authentication, authorization, owned accessories and a callback agent.
 * Register and Unregister calls return a bool. The Is...Registered queries return a
 * DeviceManagerResult and pass the state out separately. The ...Registered properties hold
 * per-service flags, while LastError and Exception carry failure details.
 */
using ElteLix.Mfp.Utils.Oxpd.Implementation;
using System;
using System.Security.Cryptography.X509Certificates;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    public interface IOxpdServiceRegistrant
    {
        bool PrintReleaseRegistered { set; get; }
        bool StatisticsServiceRegistered { set; get; }
        bool QuotaServiceRegistered { set; get; }
        bool AccessoriesServiceRegistered { set; get; }     //OwnedAccessories
        bool AuthenticationServiceRegistered { set; get; }
        bool AuthorizationServiceRegistered { set; get; }
        string DeviceModel { set; get; }
        string DeviceFirmware { set; get; }
        string LastError { set; get; }
        Exception Exception { get; set; }
        /// <summary>
        /// Returns the X509Certificate2 associated with the given site URL.
        /// </summary>
        X509Certificate2 GetX509Certificate2ForSite(string url);
        /// <summary>
        /// The thumbprint array is optional and defaults to null, so callers may omit it.
        /// </summary>
        bool InstallCertificates(string[] thumbprints = null);
        bool UninstallCertificates(string[] thumbprints = null);
        DeviceManagerResult IsPrintReleaseRegistered(out bool isRegistered);
        bool RegisterTopLevelButton();
        bool UnregisterTopLevelButton();
        DeviceManagerResult IsStatisticsRegistered(out bool isRegistered);
        bool RegisterStatistics();
        bool UnregisterStatistics();
        bool RegisterQuota();
        bool UnregisterQuota();
        DeviceManagerResult IsAuthenticationRegistered(out bool isRegistered);
        bool RegisterAuthentication();
        bool UnregisterAuthentication();
        DeviceManagerResult IsAuthorizationRegistered(out bool isRegistered);
        bool RegisterAuthorization();
        bool UnregisterAuthorization();
        DeviceManagerResult IsAccessoriesServiceRegistered(out bool isRegistered); //Owned accessories
        bool RegisterAccessoriesService();
        bool UnregisterAccessoriesService();
        bool RegisterCallbackAgent();
        bool UnregisterCallbackAgent();
    }
}
