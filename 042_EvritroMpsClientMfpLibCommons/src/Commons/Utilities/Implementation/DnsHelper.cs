/*
 * Forwards host-name and host-entry lookups straight to System.Net.Dns behind IDnsHelper, so
 * resolution code works against the interface.
 */
using System.Net;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;

namespace Evritro.MpsClientMfpLibCommons.Commons.Utilities.Implementation
{
    public class DnsHelper : IDnsHelper
    {
        public string GetHostName()
        {
            return Dns.GetHostName();
        }

        public IPHostEntry GetHostEntry(string hostname)
        {
            return Dns.GetHostEntry(hostname);
        }
    }
}
