namespace ElteLix.AssetManagement.Library.Networking
{
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Name resolution helpers for device addresses.
    /// </summary>
    public static class NetworkHelper
    {
        /// <summary>
        /// Resolves a host name through DNS, preferring an IPv4 address. Returns false (and a null
        /// address) when the name can't be resolved.
        /// </summary>
        public static bool TryResolveHostnameToIPAddress(string hostname, out IPAddress ipAddress)
        {
            ipAddress = null;
            try
            {
                var addresses = Dns.GetHostAddresses(hostname);
                ipAddress = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.FirstOrDefault();
            }
            catch (SocketException)
            {
            }

            return ipAddress != null;
        }
    }
}
