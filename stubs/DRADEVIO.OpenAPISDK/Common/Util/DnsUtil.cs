// Stand-in for the printer SDK: finds this host's own IP address.
using System;
using System.Net;
using System.Net.Sockets;
using DRADEVIO.OpenAPISDK.Common.Logging;

namespace DRADEVIO.OpenAPISDK.Common.Util
{
    public static class DnsUtil
    {
        /// <summary>First IPv4 address of the named host (this host when null); loopback when none resolves.</summary>
        public static string GetOwnIPAddress(string hostName, LoggingAbstract log)
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(hostName ?? Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return address.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                if (log != null)
                {
                    log.Debug(hostName, "DnsUtil.GetOwnIPAddress() catch Exception", e);
                }
            }
            return IPAddress.Loopback.ToString();
        }
    }
}
