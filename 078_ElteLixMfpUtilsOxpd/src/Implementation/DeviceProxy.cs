using System.ServiceModel;
using System.Linq.Expressions;
using ElteLix.Mfp.Utils.Oxpd.Enum;
using OXPd.Domain.ServiceDiscovery;
using OXPd.Helpers;
using OXPd.Service.Statistics;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    /// <summary>
    /// Each getter rebuilds the discovery tree for the device address on every call, so a caller
    /// needing several proxies pays one discovery query per proxy.
    /// </summary>
    public class DeviceProxy
    {
        /// <summary>
        /// Get the UIConfigurationProxy for this device.
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>UIConfigurationProxy</returns>
        public static IUIConfigurationProxy GetUiConfigurationProxy(Device device)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(device.Address);
            var uiConfigProxyFactory = new UIConfigurationProxyFactory();

            // The proxy is bound to the device address and authenticates with the device password
            // taken at call time.
            return uiConfigProxyFactory.CreateProxy(oxpdDiscoveryTree, device.Address, device.Password);
        }

        /// <summary>
        /// Get the statisticsProxy for the device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns>Statistics Proxy</returns>
        public static IStatisticsProxy GetStatisticsProxy(Device device)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(device.Address);
            var statisticsProxyFactory = new StatisticsProxyFactory();

            // Same pattern as the other getters: a fresh discovery tree and a new factory, with
            // nothing cached between calls.
            return statisticsProxyFactory.CreateProxy(oxpdDiscoveryTree, device.Address, device.Password);
        }

        /// <summary>
        /// Get the quotaProxy for the device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns>QuotaProxy</returns>
        public static IQuotaProxy GetQuotaProxy(Device device)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(device.Address);
            var quotaProxyFactory = new QuotaProxyFactory();

            // Both QuotaManager operations obtain their proxy here, so each register or unregister
            // call triggers its own discovery query.
            return quotaProxyFactory.CreateProxy(oxpdDiscoveryTree, device.Address, device.Password);
        }

        /// <summary>
        /// Get the DeviceInfoProxy for the device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns>DeviceInfoProxy</returns>
        public static IDeviceInfoProxy GetDeviceInfoProxy(Device device)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(device.Address);
            var deviceInfoProxyFactory = new DeviceInfoProxyFactory();

            return deviceInfoProxyFactory.CreateProxy(oxpdDiscoveryTree, device.Address, device.Password);
        }

        /// <summary>
        /// Get the CertificateManagementProxy for the device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns>CertificateManagementProxy</returns>
        public static ICertificateManagementProxy GetCertificateManagementProxy(Device device)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(device.Address);
            var certificateManagementProxyFactory = new CertificateManagementProxyFactory();

            return certificateManagementProxyFactory.CreateProxy(oxpdDiscoveryTree, device.Address, device.Password);
        }

        /// <summary>
        /// Get the AuthenticationProxy for the device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns>AuthenticationProxy</returns>
        public static IAuthenticationProxy GetAuthenticationProxy(Device device)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(device.Address);
            var authenticationProxyFactory = new AuthenticationProxyFactory();

            return authenticationProxyFactory.CreateProxy(oxpdDiscoveryTree, device.Address, device.Password);
        }

        /// <summary>
        /// Get the AuthorizationProxy for the device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns>AuthorizationProxy</returns>
        public static IAuthorizationProxy GetAuthorizationProxy(Device device)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(device.Address);
            var authorizationProxyFactory = new AuthorizationProxyFactory();

            return authorizationProxyFactory.CreateProxy(oxpdDiscoveryTree, device.Address, device.Password);
        }

        /// <summary>
        /// Get the AccessoriesProxy for the device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns>AccessoriesProxy</returns>
        public static IAccessoriesProxy GetAccessoriesProxy(Device device)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(device.Address);
            var accesoriesProxyFactory = new AccessoriesProxyFactory();

            return accesoriesProxyFactory.CreateProxy(oxpdDiscoveryTree, device.Address, device.Password);
        }
    }
}
