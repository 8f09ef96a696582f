namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    /// <summary>
    /// Provides properties a device to get access to the MFP.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// A <see cref="string"/> value pertaining to the MFP Address.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// A <see cref="string"/> value pertaining to the MFP Hostname.
        /// </summary>
        public string Hostname { get; set; }

        /// <summary>
        /// A <see cref="string"/> value pertaining to the MFP Username.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// A <see cref="string"/> value pertaining to the MFP Password.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Intialiazes an instance of <see cref="Device"/>.
        /// </summary>
        public Device()
        {
            // Hostname starts empty; Address, Username and Password start null and must be set
            // before any manager uses this device.
            this.Hostname = "";
        }
    }
}
