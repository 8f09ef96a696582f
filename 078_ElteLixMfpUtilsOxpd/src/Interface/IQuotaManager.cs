/*
 * Checks, registers and unregisters the quota agent on the set Device, described by the quota
 * service's ProxyConfiguration; registration state returns through isRegistered.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    using OXPd.Service.Quota;

    public interface IQuotaManager
    {
        Device Device { get; set; }
        DeviceManagerResult IsQuotaRegistered(ProxyConfiguration quotaProxyConfiguration, out bool isRegistered);
        DeviceManagerResult RegisterQuotaAgent(ProxyConfiguration quotaProxyConfiguration, out bool isRegistered);
        DeviceManagerResult UnregisterQuotaAgent(ProxyConfiguration quotaProxyConfiguration, out bool isRegistered);
    }
}
