namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    using System;
    using System.Xml.Serialization;
    using OXPd;
    using OXPd.Helpers;
    using OXPd.Service.Authorization;
    using ElteLix.Mfp.Utils.Oxpd.Interface;

    /// <summary>
    /// Provides methods to manage Authorization.
    /// </summary>
    public class AuthorizationManager : Interface.IAuthorizationManager
    {
        /// <summary>
        /// A <see cref="Device"/> instance based on how the Is instance has been defined.
        /// </summary>
        public Device Device { get; set; }

        /// <summary>
        /// Determines if the specified <see cref="ProxyConfiguration"/> agent is 
        /// registered, then has the results as an indicator based on implementation.
        /// </summary>
        /// <param name="authorizationProxyConfiguration">An instance of <see cref="ProxyConfiguration"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult IsAuthorizationRegistered(
            ProxyConfiguration authorizationProxyConfiguration, 
            out bool isRegistered)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isRegistered = false;

            IAuthorizationProxy authorizationProxy = DeviceProxy.GetAuthorizationProxy(this.Device);
            ProxyConfiguration proxyConfiguration = authorizationProxy.GetConfiguration();
            // The device holds a single authorization configuration, so this only checks whether
            // the current one has the same id. A null configuration means nothing is registered.
            if ((proxyConfiguration != null) && proxyConfiguration.id.Equals(authorizationProxyConfiguration.id))
            {
                isRegistered = true;
            }

            deviceManagerResult.Success = true;

            return deviceManagerResult;
        }

        /// <summary>
        /// Register the specified <see cref="ProxyConfiguration"/> agent to the Device using
        /// the Device specified by <see cref="Device"/>.
        /// </summary>
        /// <param name="authorizationProxyConfiguration">An instance of <see cref="ProxyConfiguration"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult RegisterAuthorizationAgent(
            ProxyConfiguration authorizationProxyConfiguration,
            out bool isRegistered)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isRegistered = false;

            IAuthorizationProxy authorizationProxy = DeviceProxy.GetAuthorizationProxy(this.Device);
            ProxyConfiguration proxyConfiguration = authorizationProxy.GetConfiguration();

            // Just make sure any existing agents are removed to ensure a fresh instance.
            if ((proxyConfiguration != null) && proxyConfiguration.id.Equals(authorizationProxyConfiguration.id))
            {
                // Clearing runs only when the same id is already set; a configuration with another
                // id is overwritten directly by the next call.
                authorizationProxy.SetConfiguration(null);
            }

            authorizationProxy.SetConfiguration(authorizationProxyConfiguration);

            proxyConfiguration = authorizationProxy.GetConfiguration();
            // Success depends on reading the configuration back and finding this id.
            if ((proxyConfiguration != null) && proxyConfiguration.id.Equals(authorizationProxyConfiguration.id))
            {
                isRegistered = true;
            }

            deviceManagerResult.Success = isRegistered;
            return deviceManagerResult;
        }

        /// <summary>
        /// Unregister the specified <see cref="ProxyConfiguration"/>.
        /// </summary>
        /// <param name="authorizationProxyConfiguration">An instance of <see cref="ProxyConfiguration"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult UnregisterAuthorizationAgent(
            ProxyConfiguration authorizationProxyConfiguration,
            out bool isRegistered)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            // isRegistered starts true and is cleared only when the device reports no
            // configuration at all.
            isRegistered = true;

            IAuthorizationProxy authorizationProxy = DeviceProxy.GetAuthorizationProxy(this.Device);
            ProxyConfiguration proxyConfiguration = authorizationProxy.GetConfiguration();
            if((proxyConfiguration != null) && proxyConfiguration.id.Equals(authorizationProxyConfiguration.id))
            {
                // A configuration with a different id is left in place, and because it is not null
                // the result is then a failure.
                authorizationProxy.SetConfiguration(null);
            }

            proxyConfiguration = authorizationProxy.GetConfiguration();
            if (proxyConfiguration == null)
            {
                isRegistered = false;
            }

            deviceManagerResult.Success = !isRegistered;
            return deviceManagerResult;
        }
    }
}
