/*
 * Turns a host name or address into an IPv4 address string, using IDnsHelper both for the local
 * host name and for lookups.
 */
using System;
using System.Net;
using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Utilities.Implementation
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
            // Any string IPAddress.TryParse accepts, IPv6 included, is returned unchanged without
            // a lookup.
            if (hostnameOrIp.IsValidIPv4Address()) return hostnameOrIp;

            try
            {
                IPHostEntry host = _dnsHelper.GetHostEntry(hostnameOrIp);
                // Only the first InterNetwork (IPv4) address in DNS order is returned; for example
                // ::1 is skipped in favour of a later 10.0.0.5.
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
            }
            catch (Exception)
            {
                //Abort.
            }
            // Null means no IPv4 address was found or the lookup threw.
            return null;
        }
    }
}
