using System;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Secure printer provisioning operation result.
    /// </summary>
    public class ProvisionSecurePrinterResponse : ProvisionResponse
    {
        /// <summary>
        /// SecurePrinter asset identifier.
        /// </summary>
        public Guid AssetId { get; set; }

        /// <summary>
        /// Provisioning results.
        /// </summary>
        public Result Result { get; set; }

        /// <summary>
        /// Execution progress of provisioning operation.
        /// </summary>
        public ExecutionProgress ExecutionProgress { get; set; }
    }
}
