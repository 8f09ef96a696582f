using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Asset data for SecurePrinter provisioning request.
    /// </summary>
    public class SecurePrinterAssetData
    {
        /// <summary>
        /// Secure device identification and authentication information.
        /// </summary>
        public  ClientModels.Software.SecurePrinter Device { get; set; }

        /// <summary>
        /// Validation/installation settings.
        /// </summary>
        public Settings Settings { get; set; }

        /// <summary>
        /// Unique asset reference key used to group installation.
        /// </summary>
        public string RoutingKey { get; set; }
    }
}
