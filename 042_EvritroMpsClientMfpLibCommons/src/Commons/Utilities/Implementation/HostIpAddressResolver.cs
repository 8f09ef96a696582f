/*
 * Returns an IPv4 address string for a host name or address, doing lookups through IDnsHelper. It
 * returns null when no IPv4 entry is found or when the lookup throws.
 */
using System;
using System.Net.Sockets;
using Microsoft.Extensions.Logging;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;

namespace Evritro.MpsClientMfpLibCommons.Commons.Utilities.Implementation
{
    public class HostIpAddressResolver : IHostIpAddressResolver
    {
        private readonly IDnsHelper _dnsHelper;

      

        public HostIpAddressResolver(IDnsHelper dnsHelper)
        {
            _dnsHelper = dnsHelper;
        }

        public string GetLocalHostIpAddress()
        {
                return GetIPAddressFromIpOrHostname(_dnsHelper.GetHostName());
        }

        public string GetIPAddressFromIpOrHostname(string hostnameOrIp)
        {
            // Text that already parses as an address is returned unchanged, with no lookup. IPv6
            // text such as ::1 also parses, so it comes back unchanged too.
            if (hostnameOrIp.IsValidIPv4Address())
            {
                return hostnameOrIp;
            }

            try
            {
                var hostEntry = _dnsHelper.GetHostEntry(hostnameOrIp);
                foreach (var address in hostEntry.AddressList)
                {
                    // The first IPv4 entry wins, in the order DNS returns them. IPv6 entries are
                    // skipped.
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return address.ToString();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

    }
}
