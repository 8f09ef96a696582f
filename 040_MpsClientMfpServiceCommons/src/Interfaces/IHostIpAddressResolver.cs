/*
 * Resolves the local host's IP address, and an IP from a host name or IP.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IHostIpAddressResolver
    {
        string GetLocalHostIpAddress();
        string GetIPAddressFromIpOrHostname(string hostname);
    }
}
