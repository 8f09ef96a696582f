/*
 * Manages the authorization agent on the set Device, described by the authorization service's
 * ProxyConfiguration; check, register and unregister each report registration state through
 * isRegistered.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    using OXPd.Service.Authorization;

    public interface IAuthorizationManager
    {
        Device Device { get; set; }
        DeviceManagerResult IsAuthorizationRegistered(ProxyConfiguration authorizationProxyConfiguration,
            out bool isRegistered);
        DeviceManagerResult RegisterAuthorizationAgent(ProxyConfiguration authorizationProxyConfiguration,
            out bool isRegistered);
        DeviceManagerResult UnregisterAuthorizationAgent(ProxyConfiguration authorizationProxyConfiguration,
            out bool isRegistered);
    }
}
