namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    public interface IHostIpAddressResolver
    {
        string GetLocalHostIpAddress();
        /// <summary>
        /// Accepts either an IP literal or a host name and returns an address string.
        /// </summary>
        string GetIPAddressFromIpOrHostname(string hostname);
    }
}
