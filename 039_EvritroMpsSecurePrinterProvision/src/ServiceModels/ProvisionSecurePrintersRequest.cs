/*
 * A request carrying several secure printers, each with device, settings and routing key, under
 * one operation.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to provision securePrinters.
    /// </summary>
    public class ProvisionSecurePrintersRequest : ProvisionRequest
    {
        public SecurePrinterAssetData[] SecurePrinters { get; set; }
    }
}
