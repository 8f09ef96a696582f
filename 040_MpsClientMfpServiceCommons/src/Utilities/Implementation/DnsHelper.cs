/*
 * Wraps the static Dns calls behind IDnsHelper so resolvers such as HostIpAddressResolver can
 * receive substitutes.
 */
using System.Net;
using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Utilities.Implementation
{
    public class DnsHelper : IDnsHelper
    {
        public string GetHostName() => Dns.GetHostName();
        public IPHostEntry GetHostEntry(string hostname) => Dns.GetHostEntry(hostname);
    }
}
