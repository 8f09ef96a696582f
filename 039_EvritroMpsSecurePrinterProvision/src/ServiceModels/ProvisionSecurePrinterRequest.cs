using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to provision securePrinter.
    /// </summary>
    public class ProvisionSecurePrinterRequest : ProvisionRequest
    {
        /// <summary>
        /// Secure device identification and authentication information.
        /// </summary>
        public SecurePrinter Device { get; set; }

        /// <summary>
        /// Validation/installation settings.
        /// </summary>
        public Settings Settings { get; set; }

        /// <summary>
        /// Unique asset reference key used to group installation.
        /// </summary>
        public string RoutingKey { get; set; }

        /// <summary>
        /// Device and Settings are cloned so the asset data does not share those objects with the
        /// request; null members stay null. A null request throws NullReferenceException.
        /// </summary>
        public static implicit operator SecurePrinterAssetData(ProvisionSecurePrinterRequest request)
        {
            return new SecurePrinterAssetData
            {
                Device = request.Device.CloneIfNotNull(),
                Settings = request.Settings.CloneIfNotNull(),
                RoutingKey = request.RoutingKey.CloneIfNotNull()
            };
        }
    }
}
