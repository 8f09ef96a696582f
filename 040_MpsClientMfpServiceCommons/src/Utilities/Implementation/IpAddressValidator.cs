using System.Net;

namespace Mps.Client.Mfp.Service.Commons.Utilities.Implementation
{
    public class IpAddressValidator
    {
        /// <summary>
        /// Validates that a string is an IP address and not an host name.
        /// This includes all valid ip address forms and not just the dot-decimal notation
        /// </summary>
        /// <returns>True if an IP, FALSE if an host name</returns>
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
