/*
 * Holds the settings for reaching an application server as plain settable properties; nothing here
 * checks them or connects with them.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    /// <summary>
    /// Provides properties a device to get access to the Application Server.
    /// </summary>
    public class ApplicationServer : Interface.IApplicationServer
    {
        public string Address { get; set; }

        public string Hostname { get; set; }

        public string Fqdn { get; set; }

        public string Domain { get; set; }

        public string Protocol { get; set; }

        public string PortNumber { get; set; }
        
        public string TerminalName { get; set; }

        public bool EnableStatistics { get; set; }

        public bool EnableQuota { get; set; }

        public ApplicationServer()
        {
            // Only Hostname gets a starting value, so the other strings stay null and both flags
            // false until a caller sets them.
            this.Hostname = "Admin";
        }
    }
}
