/*
 * Holds the username, password, address and IDs used to reach a device, as plain settable
 * properties with no checks.
 */
using Mps.Client.Mfp.Xerox.Utils.Interface;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class XeroxCredentialDetails : IXeroxCredentialDetails
    {
        public string DeviceUsername { get; set; }
        public string DevicePassword { get; set; }
        public string DeviceAddress { get; set; }
        public string DeviceId { get; set; }
        public string CustomerId { get; set; }
    }
}
