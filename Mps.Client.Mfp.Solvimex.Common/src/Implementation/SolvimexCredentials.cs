using System;

namespace Mps.Client.Mfp.Solvimex.Common.Implementation
{
    /// <summary>
    /// Administrator account of a device, with the device it belongs to.
    /// </summary>
    public class SolvimexCredentials
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public Guid CustomerId { get; set; }

        public Guid DeviceId { get; set; }

        public string DeviceIpAddress { get; set; }
    }
}
