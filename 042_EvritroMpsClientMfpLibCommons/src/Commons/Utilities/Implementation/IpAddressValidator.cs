/*
 * Wraps IPAddress.TryParse as a static check and as a string extension. Any text TryParse reads
 * passes, IPv6 included.
 */
using System.Net;

namespace Evritro.MpsClientMfpLibCommons.Commons.Utilities.Implementation
{
    public class IpAddressValidator
    {
        public static bool ValidateIPv4(string ipString)
        {
            return IPAddress.TryParse(ipString, out _);
        }
    }

    public static class StringIPv4Extension
    {
        public static bool IsValidIPv4Address(this string s)
        {
            return IpAddressValidator.ValidateIPv4(s);
        }
    }

}
